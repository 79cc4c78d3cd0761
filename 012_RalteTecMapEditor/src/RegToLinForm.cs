/*
 * Dialog that collects options for turning region boundaries into lines: whether to write into a
 * new line feature class or into an existing editable line layer, and whether to convert every
 * region or only the selected ones. On load it reads the active map to preset these choices, and
 * as it does so it gathers the selected object IDs of the active region layer into SelectItems.
 * Four check boxes act as two exclusive pairs, kept in step by handlers that share the isUpdating
 * guard. On OK it either creates a line class file chosen by the user or takes the data of the
 * chosen layer, and the caller reads the results through the public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.Desktop.UI.Controls;
using RalteTec.UI.Controls;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// 区域边界转线窗口
    /// </summary>
    public class RegToLinForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_New;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exist;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AllOids;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SelectSet;
        private RalteTec.Desktop.UI.Controls.LayerSelectComboBox layerSelectComboBox_Layers;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        /// <summary>
        /// Set only when an existing layer is chosen on OK; on the new-file path it keeps its
        /// earlier value.
        /// </summary>
        private MapLayer linLayer;
        private SFeatureCls linCls;
        private MapControl mapControl;
        /// <summary>
        /// True while code changes Checked values itself, so the CheckedChanged handlers this
        /// raises do nothing and do not re-enter.
        /// </summary>
        private bool isUpdating;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Cancel button closes with DialogResult.Cancel through CancelButton, OK is the
        /// AcceptButton, and Load is wired to InputRadius_Load, which sets the initial check
        /// states.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegToLinForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_New = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exist = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AllOids = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_SelectSet = new DevExpress.XtraEditors.CheckEdit();
            this.layerSelectComboBox_Layers = new RalteTec.Desktop.UI.Controls.LayerSelectComboBox();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_New.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AllOids.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_Layers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // checkEdit_New
            // 
            resources.ApplyResources(this.checkEdit_New, "checkEdit_New");
            this.checkEdit_New.Name = "checkEdit_New";
            this.checkEdit_New.Properties.AutoWidth = true;
            this.checkEdit_New.Properties.Caption = resources.GetString("checkEdit_New.Properties.Caption");
            this.checkEdit_New.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.checkEdit_New.CheckedChanged += new System.EventHandler(this.checkEdit_New_CheckedChanged);
            // 
            // checkEdit_Exist
            // 
            resources.ApplyResources(this.checkEdit_Exist, "checkEdit_Exist");
            this.checkEdit_Exist.Name = "checkEdit_Exist";
            this.checkEdit_Exist.Properties.AutoWidth = true;
            this.checkEdit_Exist.Properties.Caption = resources.GetString("checkEdit_Exist.Properties.Caption");
            this.checkEdit_Exist.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.checkEdit_Exist.CheckedChanged += new System.EventHandler(this.checkEdit_Exist_CheckedChanged);
            // 
            // checkEdit_AllOids
            // 
            resources.ApplyResources(this.checkEdit_AllOids, "checkEdit_AllOids");
            this.checkEdit_AllOids.Name = "checkEdit_AllOids";
            this.checkEdit_AllOids.Properties.AutoWidth = true;
            this.checkEdit_AllOids.Properties.Caption = resources.GetString("checkEdit_AllOids.Properties.Caption");
            this.checkEdit_AllOids.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.checkEdit_AllOids.CheckedChanged += new System.EventHandler(this.acheckEdit_AllOids_CheckedChanged);
            // 
            // checkEdit_SelectSet
            // 
            resources.ApplyResources(this.checkEdit_SelectSet, "checkEdit_SelectSet");
            this.checkEdit_SelectSet.Name = "checkEdit_SelectSet";
            this.checkEdit_SelectSet.Properties.AutoWidth = true;
            this.checkEdit_SelectSet.Properties.Caption = resources.GetString("checkEdit_SelectSet.Properties.Caption");
            this.checkEdit_SelectSet.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.checkEdit_SelectSet.CheckedChanged += new System.EventHandler(this.checkEdit_SelectSet_CheckedChanged);
            // 
            // layerSelectComboBox_Layers
            // 
            resources.ApplyResources(this.layerSelectComboBox_Layers, "layerSelectComboBox_Layers");
            this.layerSelectComboBox_Layers.CanEdit = false;
            this.layerSelectComboBox_Layers.Document = null;
            this.layerSelectComboBox_Layers.Map = null;
            this.layerSelectComboBox_Layers.Name = "layerSelectComboBox_Layers";
            this.layerSelectComboBox_Layers.Properties.AutoComplete = false;
            this.layerSelectComboBox_Layers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons1"))), resources.GetString("layerSelectComboBox_Layers.Properties.Buttons2"), ((int)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons3"))), ((bool)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons4"))), ((bool)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons5"))), ((bool)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("layerSelectComboBox_Layers.Properties.Buttons9"), resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons11"))), ((bool)(resources.GetObject("layerSelectComboBox_Layers.Properties.Buttons12"))))});
            this.layerSelectComboBox_Layers.Properties.PopupFormSize = new System.Drawing.Size(141, 0);
            this.layerSelectComboBox_Layers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.layerSelectComboBox_Layers.Scene = null;
            this.layerSelectComboBox_Layers.ShowOpenFileButton = false;
            this.layerSelectComboBox_Layers.ShowTextEditImage = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkEdit_New);
            this.groupBox1.Controls.Add(this.checkEdit_Exist);
            this.groupBox1.Controls.Add(this.layerSelectComboBox_Layers);
            this.groupBox1.Name = "groupBox1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_SelectSet);
            this.groupControl1.Controls.Add(this.checkEdit_AllOids);
            this.groupControl1.Name = "groupControl1";
            // 
            // RegToLinForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegToLinForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.InputRadius_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_New.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AllOids.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_Layers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Filled only by SelSetHasLayerOid during Load, and appended to without clearing, so it
        /// holds the IDs from the selection that was current when the form opened.
        /// </summary>
        private List<long> selectItems = new List<long>();//要进行转线处理的OID集合

        /// <summary>
        /// A null mapControl is accepted; Load then skips all presets and leaves every check box
        /// unchecked.
        /// </summary>
        public RegToLinForm(MapControl mapControl)
        {
            InitializeComponent();
            this.mapControl = mapControl;
        }

        /// <summary>
        /// 新建或者选择的线文件
        /// </summary>
        public SFeatureCls LinCls
        {
            get { return linCls; }
        }

        /// <summary>
        /// 存储的线图层
        /// </summary>
        public MapLayer LinLayer
        {
            get { return linLayer; }
        }

        /// <summary>
        /// 是否新建图层
        /// </summary>
        public bool NewLayer
        {
            get
            {
                // Read from the check box, not stored, so it reflects the state when the dialog
                // closed.
                return checkEdit_New.Checked;
            }
        }

        /// <summary>
        /// 是否转换所有面
        /// </summary>
        public bool AllOids
        {
            get
            {
                return checkEdit_AllOids.Checked;
            }
        }

        /// <summary>
        /// 需要被转换的对象集合
        /// </summary>
        public List<long> SelectItems
        {
            get
            {
                return selectItems;
            }
        }

        /// <summary>
        /// 初始化窗口基本情况
        /// </summary>
        private void InputRadius_Load(object sender, EventArgs e)
        {
            // Guard on so the Checked assignments below do not trigger the pairing handlers.
            isUpdating = true;
            if (mapControl != null)
            {
                RalteTec.GeoMap.Map curMap = mapControl.ActiveMap;
                if (curMap != null)
                {
                    // Only editable line layers count as targets; with none, the existing-layer
                    // option is disabled so the new-file path is the only choice.
                    List<MapLayer> eles = curMap.GetEditLayer(EditLayerType.Line, SelectLayerControl.Editable);
                    if (eles != null && eles.Count > 0)
                    {
                        checkEdit_New.Checked = false;
                        checkEdit_Exist.Checked = true;
                        layerSelectComboBox_Layers.Enabled = true;
                        Document doc = curMap.Parent as Document;
                        // The combo lists items from the Document that owns the active map, and
                        // the first item is preselected so OK has a layer even without user input.
                        layerSelectComboBox_Layers.Document = doc;
                        layerSelectComboBox_Layers.SelectFirstItem();
                    }
                    else
                    {
                        checkEdit_New.Checked = true;
                        checkEdit_Exist.Checked = false;
                        layerSelectComboBox_Layers.Enabled = false;
                        checkEdit_Exist.Enabled = false;
                    }

                    // Called for its side effect as well: it fills selectItems. If no selected
                    // objects belong to the active region layer, converting all is forced and the
                    // selection option is disabled.
                    if (SelSetHasLayerOid())
                    {
                        checkEdit_AllOids.Checked = false;
                        checkEdit_SelectSet.Checked = true;
                    }
                    else
                    {
                        checkEdit_AllOids.Checked = true;
                        checkEdit_SelectSet.Checked = false;
                        checkEdit_SelectSet.Enabled = false;
                    }
                }
            }
            isUpdating = false;
        }

        /// <summary>
        /// 新建线图层
        /// </summary>
        private void checkEdit_New_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                // Forcing both values makes the pair behave like radio buttons: clicking an
                // already checked box re-checks it instead of leaving neither checked.
                checkEdit_New.Checked = true;
                checkEdit_Exist.Checked = false;
                layerSelectComboBox_Layers.Enabled = false;
                isUpdating = false;
            }
        }

        /// <summary>
        ///@使用存在线图层
        /// </summary>
        private void checkEdit_Exist_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_New.Checked = false;
                checkEdit_Exist.Checked = true;
                layerSelectComboBox_Layers.Enabled = true;
                isUpdating = false;
            }
        }

        /// <summary>
        /// 选中所有的
        /// </summary>
        private void acheckEdit_AllOids_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                // Same radio-style pairing as the layer choice, but with no control to enable or
                // disable.
                checkEdit_AllOids.Checked = true;
                checkEdit_SelectSet.Checked = false;
                isUpdating = false;
            }
        }

        /// <summary>
        /// 选中选择集
        /// </summary>
        private void checkEdit_SelectSet_CheckedChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                checkEdit_AllOids.Checked = false;
                checkEdit_SelectSet.Checked = true;
                isUpdating = false;
            }
        }

        /// <summary>
        /// 确定按钮按下来取存储参数
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The result is set and the form is closed before the file dialog runs; the remaining
            // code still executes within this handler.
            this.DialogResult = DialogResult.OK;
            this.Close();

            if (checkEdit_New.Checked)//新建线图层
            {
                //@新建图层
                GDBSaveFileDialog dlog = new GDBSaveFileDialog();
                dlog.CanOverwrite = false;
                // Lists both sfcls classes and .wl line files.
                dlog.Filter = Resources.String_SFCls + "、6x " + Resources.String_LineFiles + "|sfcls;*.wl";
                if (dlog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string gdbpUrl = dlog.FileName;
                    // A null file name leaves linCls unchanged and ends the handler.
                    if (gdbpUrl == null)
                        return;
                    if (!gdbpUrl.ToLower().StartsWith("file:///") && !gdbpUrl.ToLower().StartsWith("gdbp://"))
                    {
                        gdbpUrl = "file:///" + gdbpUrl;
                    }

                    SFeatureCls fileclass = new SFeatureCls();
                    // A positive return from Create counts as success; otherwise linCls is left
                    // unset.
                    if (fileclass.Create(gdbpUrl, RalteTec.GeoObjects.GeomType.Lin) > 0)
                    {
                        linCls = fileclass;
                    }
                }
            }
            else//使用存在的
            {
                // linCls stays unchanged if no layer is selected and becomes null if the layer's
                // data is not an SFeatureCls, while linLayer is assigned in both cases.
                MapLayer newMapLayer = layerSelectComboBox_Layers.SelectedDocumentItem as MapLayer;
                if (newMapLayer != null)
                { linCls = newMapLayer.GetData() as SFeatureCls; }
                linLayer = newMapLayer;
            }
        }

        /// <summary>
        /// 判断选择集中是否含有当前活动图层
        /// </summary>
        private bool SelSetHasLayerOid()
        {
            bool hasLayerOid = false;
            if (mapControl != null)
            {
                RalteTec.GeoMap.Map curMap = mapControl.ActiveMap;
                if (curMap != null)
                {
                    // Only the first active region layer is checked; selected items from other
                    // layers are ignored.
                    List<MapLayer> eles = curMap.GetEditLayer(EditLayerType.Region, SelectLayerControl.Active);
                    //获取当前活动图层
                    if (eles != null && eles.Count > 0)
                    {
                        MapLayer activeLayer = eles[0];

                        SelectSet selectSet = curMap.GetSelectSet();
                        if (selectSet != null)
                        {
                            List<SelectSetItem> selectSetItems = selectSet.Get();
                            if (selectSetItems != null && selectSetItems.Count > 0)
                            {
                                foreach (SelectSetItem item in selectSetItems)
                                {
                                    // Layers are matched by Handle, not by object reference, and
                                    // every matching item's IDs are added, so a layer that appears
                                    // twice contributes its IDs twice.
                                    if (item.Layer != null
                                        && item.Layer.Handle == activeLayer.Handle)
                                    {
                                        //将选择集中的OID添加
                                        selectItems.AddRange(item.IDList);
                                        hasLayerOid = true;
                                    }

                                }
                            }

                        }
                    }
                }
            }
            return hasLayerOid;
        }
    }
}
