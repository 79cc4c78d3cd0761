/*
 * Dialog that lists the scene's stream-rendered model layers in a grid, lets the user tick layers,
 * pick a cache folder and a LOD mode, then builds a 3D data cache for each ticked layer. The
 * grid's DataTable rows and the layers list run in parallel: row i belongs to layers[i], and both
 * are filled together in InitInfo and shrink together in the OK handler. When a layer's cache is
 * built, its row and its layer are both removed, and a failed row is marked in place. The dialog
 * closes with OK only once no rows remain. The isResponse flag stops the select-all box and the
 * per-row checkboxes from updating each other in a loop.
 */
using RalteTec.GeoObjects;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    public class Gen3DDataCacheForm : DevExpress.XtraEditors.XtraForm
    {
        //倾斜数据路径
        private string defaultFolder = "";
        //是否响应
        private bool isResponse = true;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Gen3DDataCacheForm(Scene scene)
        {
            InitializeComponent();

            this.scene = scene;

            // Icon 0 is used for model-point layers and icon 1 for every other geometry type,
            // chosen at the index computation in InitInfo.
            this.imageCollection1.Images.AddRange(new Image[] { RalteTec.Desktop.Resources.Png_SfClsSurface_16, RalteTec.Desktop.Resources.Png_SfClsEntity_16 });

            //倾斜数据路径
            this.defaultFolder = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Temp + "\\DataCache3D";

            // InitInfo reads scene and defaultFolder, so both must be assigned before this call.
            InitInfo();

            // Closing the editor on each toggle commits the value at once, so CellValueChanged
            // fires immediately instead of when the cell loses focus.
            this.repositoryItemCheckEdit1.CheckedChanged += RepositoryItemCheckEdit1_CheckedChanged;
        }
        //Check事件
        private void RepositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            this.gridView1.CloseEditor();
        }
        //初始化界面信息
        private void InitInfo()
        {
            // With a null scene, layers, dt and the grid data source all stay unset.
            if (this.scene != null)
            {
                this.layers = new List<G3DLayer>();
                List<G3DLayer> modelLayers = this.scene.GetEditLayer(RalteTec.GeoMap.EditLayerType.LayerType_GLayer3DModel, RalteTec.GeoMap.SelectLayerControl.E_SELECT_EXCLUD_Attach_Query_DIRSUB);
                if (modelLayers != null)
                {
                    foreach (G3DLayer modelLayer in modelLayers)
                    {
                        // Only ModelLayer instances rendered as stream models are kept; every
                        // other edit layer is skipped.
                        if (modelLayer is ModelLayer && (modelLayer as ModelLayer).GetRenderType() == ModelRenderType.Render_StreamModel) //只能显示倾斜图层
                        {
                            // j is the item count before adding, so each combo item's value equals
                            // the layer's position in layers. For example, the third accepted
                            // layer gets value 2, and row 2 stores Layer = 2, so the grid shows
                            // that layer's name and icon.
                            int j = this.repositoryItemImageComboBox1.Items.Count;
                            int index = (modelLayer as ModelLayer).GeometryType == GeomType.enumGT_ModelPoint ? 0 : 1;
                            this.repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(modelLayer.Name, j, index));
                            this.layers.Add(modelLayer as RalteTec.Scene3D.ModelLayer);
                        }
                    }
                }

                this.dt = new System.Data.DataTable();
                this.dt.Columns.Add("IsSelected", typeof(bool));
                this.dt.Columns.Add("Layer", typeof(int));
                this.dt.Columns.Add("State", typeof(string));
                this.gridControl1.DataSource = this.dt;
                for (int i = 0; i < this.layers.Count; i++)
                {
                    // Every row starts ticked and in the waiting state.
                    this.dt.Rows.Add(new object[] { true, i, Resources.String_Wait});
                }

                if (this.layers.Count > 0)
                {
                    ModelLayer modelLayer = this.layers[0] as ModelLayer;
                    string cachepath = modelLayer.GetCachePath();
                    // The path shown comes from the first listed layer only, and falls back to
                    // defaultFolder when that layer has none.
                    this.buttonEdit_CachePath.Text = string.IsNullOrEmpty(cachepath) ? this.defaultFolder : cachepath;
                }
            }
        }
        //全选事件
        private void checkEdit_SelAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isResponse)
            {
                // Column 0 is IsSelected, so this ticks or unticks every row to match the header
                // box.
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    DataRow row = this.dt.Rows[i];
                    row[0] = this.checkEdit_SelAll.Checked;
                }
            }
        }
        //展示选中事件
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == this.gridColumn_IsSelected)
            {
                // Cleared while the header box is set, so its CheckedChanged handler does not
                // rewrite all the rows.
                this.isResponse = false;
                var value = CheckState.Checked;
                // Any pair of neighbouring rows that differ means a mixed selection. For example,
                // rows [true, false, true] differ at rows 0 and 1, which gives Indeterminate. With
                // zero or one row the loop never runs and the header follows the edited value.
                for (int i = 0; i < this.dt.Rows.Count - 1; i++)
                {
                    DataRow row = this.dt.Rows[i];
                    DataRow rowNext = this.dt.Rows[i + 1];
                    if ((bool)row[0] != (bool)rowNext[0])
                    {
                        value = CheckState.Indeterminate;
                        break;
                    }
                }
                if (value == CheckState.Indeterminate)
                {
                    this.checkEdit_SelAll.CheckState = value;
                }
                else
                {
                    // No pair differs here, so every row holds the edited cell's new value.
                    this.checkEdit_SelAll.Checked = (bool)e.Value;
                }
                this.isResponse = true;
            }
        }
        //切片方式选择
        private void comboBoxEdit_LodType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The percent box is enabled only for the second and third LOD modes, and disabled for
            // index 0.
            this.spinEdit_LodPercent.Enabled = this.comboBoxEdit_LodType.SelectedIndex > 0;
        }
        //缓存路径选择点击事件
        private void buttonEdit_CachePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
            dlgFolder.Description = Resources.String_SelectCacheCatalog;
            if (DialogResult.OK == dlgFolder.ShowDialog())
            {
                this.buttonEdit_CachePath.Text = dlgFolder.SelectedPath;
            }
            dlgFolder.Dispose();
        }
        //确定发布
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string filePath = this.buttonEdit_CachePath.Text;

            // A missing folder is created first. If creation throws, a message is shown and no
            // layer is processed.
            if (!Directory.Exists(filePath))
            {
                try
                {
                    Directory.CreateDirectory(filePath);
                }
                catch
                {
                    // 提示
                    XMessageBox.Information(Resources.String_SetValidPath);
                    return;
                }
            }

            List<DataRow> selRows = new List<DataRow>();
            if (this.dt != null)
            {
                for (int i = 0; i < this.dt.Rows.Count; i++)
                {
                    DataRow row = this.dt.Rows[i];
                    bool res = (bool)row[0];
                    if (res)
                    {
                        selRows.Add(row);
                    }
                }           
            }

            if (selRows.Count > 0)
            {
                XProgress.WaitDialog waitDialog = XProgress.CreateWaitDialog();
                XProgress.SetProgress(waitDialog, Resources.String_Gen3DDataCache, Resources.String_GenerateDataNow, 0, selRows.Count, false);
                // Index 0 maps to ratio, 1 to absolute and 2 to min/max. Any other index, such as
                // -1 when nothing is selected, stays ratio.
                LodType newLodType = LodType.LOD_TYPE_RATIO;
                if (this.comboBoxEdit_LodType.SelectedIndex == 0)
                {
                    newLodType = LodType.LOD_TYPE_RATIO;
                }
                else if (this.comboBoxEdit_LodType.SelectedIndex == 1)
                {
                    newLodType = LodType.LOD_TYPE_ABSOLUTE;
                }
                else if (this.comboBoxEdit_LodType.SelectedIndex == 2)
                {
                    newLodType = LodType.LOD_TYPE_MINMAX;
                }
                // The designer caps this spin value at 1.
                float lodPercent = Convert.ToSingle(this.spinEdit_LodPercent.EditValue);

                for (int j = 0; j < selRows.Count; j++)
                {
                    DataRow row = selRows[j];
                    // The index is looked up again on each pass because earlier successes removed
                    // rows and layers, shifting positions. Both lists shrink together, so the
                    // index still matches. For example, if ticked rows 0 and 1 exist and row 0
                    // succeeds, row 1 moves to index 0, as does its layer.
                    int index = this.dt.Rows.IndexOf(row);
                    ModelLayer m = this.layers[index] as RalteTec.Scene3D.ModelLayer;

                    // The cache path is set only when it differs. A result of zero or less marks
                    // the row as failed and skips generation for that layer.
                    bool res = m.GetCachePath() == filePath;
                    if (!res)
                    {
                        if (m.SetCachePath(filePath) <= 0)
                        {
                            row[2] = Resources.String_Fail;
                            continue;
                        }
                    }

                    // Cache generation is addressed by the layer's render index within the scene,
                    // not by the layer object.
                    int modelLayerIndex = m.GetLayerRenderIndex();

                    var gen3dresult = SceneControl.Gen3DDataCache2(this.scene, modelLayerIndex, newLodType, lodPercent);
                    if (gen3dresult)
                    {
                        // The row and the layer must be removed together to keep the row-to-layer
                        // mapping intact.
                        this.dt.Rows.Remove(row);
                        this.layers.Remove(m);
                    }
                    else
                    {
                        row[2] = Resources.String_Fail;
                    }

                    // Progress is reported once per selected layer, whether it succeeded or
                    // failed.
                    XProgress.SetProgress(waitDialog, Resources.String_Gen3DDataCache, Resources.String_GenerateDataNow, 1, selRows.Count, false);
                }
                XProgress.CloseWaitDialog(ref waitDialog);
            }

            // Unticked rows and failed rows both keep the dialog open, so it only closes with OK
            // once every layer has been cached.
            if (this.dt.Rows.Count == 0)
            {
                this.DialogResult = DialogResult.OK; 
            }
        }
        //释放资源
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns imageCollection1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗口设计代码
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_CachePath;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.GroupControl groupControl_Layer;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_IsSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Layer;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_State;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SelAll;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LodPercent;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LodType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Grid source with the columns IsSelected, Layer and State, accessed by position as row[0]
        /// and row[2].
        /// </summary>
        private DataTable dt;
        private Scene scene;
        /// <summary>
        /// Kept parallel to dt's rows: the row at index i describes layers[i].
        /// </summary>
        private List<G3DLayer> layers;
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gen3DDataCacheForm));
            this.buttonEdit_CachePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.groupControl_Layer = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_LodPercent = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_LodType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_SelAll = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_IsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_Layer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn_State = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_CachePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layer)).BeginInit();
            this.groupControl_Layer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LodPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LodType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit_CachePath
            // 
            resources.ApplyResources(this.buttonEdit_CachePath, "buttonEdit_CachePath");
            this.buttonEdit_CachePath.Name = "buttonEdit_CachePath";
            this.buttonEdit_CachePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_CachePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_CachePath_ButtonClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // groupControl_Layer
            // 
            resources.ApplyResources(this.groupControl_Layer, "groupControl_Layer");
            this.groupControl_Layer.Controls.Add(this.spinEdit_LodPercent);
            this.groupControl_Layer.Controls.Add(this.comboBoxEdit_LodType);
            this.groupControl_Layer.Controls.Add(this.labelControl3);
            this.groupControl_Layer.Controls.Add(this.labelControl1);
            this.groupControl_Layer.Controls.Add(this.checkEdit_SelAll);
            this.groupControl_Layer.Controls.Add(this.labelControl2);
            this.groupControl_Layer.Controls.Add(this.buttonEdit_CachePath);
            this.groupControl_Layer.Controls.Add(this.gridControl1);
            this.groupControl_Layer.Name = "groupControl_Layer";
            // 
            // spinEdit_LodPercent
            // 
            resources.ApplyResources(this.spinEdit_LodPercent, "spinEdit_LodPercent");
            this.spinEdit_LodPercent.Name = "spinEdit_LodPercent";
            this.spinEdit_LodPercent.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LodPercent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LodPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LodPercent.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spinEdit_LodPercent.Properties.Mask.EditMask = resources.GetString("spinEdit_LodPercent.Properties.Mask.EditMask");
            this.spinEdit_LodPercent.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxEdit_LodType
            // 
            resources.ApplyResources(this.comboBoxEdit_LodType, "comboBoxEdit_LodType");
            this.comboBoxEdit_LodType.Name = "comboBoxEdit_LodType";
            this.comboBoxEdit_LodType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LodType.Properties.Buttons"))))});
            this.comboBoxEdit_LodType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_LodType.Properties.Items"),
            resources.GetString("comboBoxEdit_LodType.Properties.Items1"),
            resources.GetString("comboBoxEdit_LodType.Properties.Items2")});
            this.comboBoxEdit_LodType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LodType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LodType_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEdit_SelAll
            // 
            resources.ApplyResources(this.checkEdit_SelAll, "checkEdit_SelAll");
            this.checkEdit_SelAll.Name = "checkEdit_SelAll";
            this.checkEdit_SelAll.Properties.AllowGrayed = true;
            this.checkEdit_SelAll.Properties.Appearance.Options.UseBackColor = true;
            this.checkEdit_SelAll.Properties.Caption = Resources.String1;
            this.checkEdit_SelAll.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_SelAll.Properties.GlyphAlignment")));
            this.checkEdit_SelAll.CheckedChanged += new System.EventHandler(this.checkEdit_SelAll_CheckedChanged);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemImageComboBox1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_IsSelected,
            this.gridColumn_Layer,
            this.gridColumn_State});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            // 
            // gridColumn_IsSelected
            // 
            this.gridColumn_IsSelected.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn_IsSelected.FieldName = "IsSelected";
            this.gridColumn_IsSelected.Name = "gridColumn_IsSelected";
            this.gridColumn_IsSelected.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_IsSelected.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn_IsSelected.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_IsSelected.OptionsColumn.AllowMove = false;
            this.gridColumn_IsSelected.OptionsColumn.AllowShowHide = false;
            this.gridColumn_IsSelected.OptionsColumn.AllowSize = false;
            this.gridColumn_IsSelected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_IsSelected.OptionsColumn.FixedWidth = true;
            this.gridColumn_IsSelected.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_IsSelected.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.gridColumn_IsSelected, "gridColumn_IsSelected");
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn_Layer
            // 
            resources.ApplyResources(this.gridColumn_Layer, "gridColumn_Layer");
            this.gridColumn_Layer.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn_Layer.FieldName = "Layer";
            this.gridColumn_Layer.Name = "gridColumn_Layer";
            this.gridColumn_Layer.OptionsColumn.AllowEdit = false;
            this.gridColumn_Layer.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_Layer.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn_Layer.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_Layer.OptionsColumn.AllowMove = false;
            this.gridColumn_Layer.OptionsColumn.AllowShowHide = false;
            this.gridColumn_Layer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_Layer.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Layer.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.LargeImages = this.imageCollection1;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // gridColumn_State
            // 
            resources.ApplyResources(this.gridColumn_State, "gridColumn_State");
            this.gridColumn_State.FieldName = "State";
            this.gridColumn_State.Name = "gridColumn_State";
            this.gridColumn_State.OptionsColumn.AllowEdit = false;
            this.gridColumn_State.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_State.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumn_State.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_State.OptionsColumn.AllowMove = false;
            this.gridColumn_State.OptionsColumn.AllowShowHide = false;
            this.gridColumn_State.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn_State.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_State.OptionsFilter.AllowFilter = false;
            // 
            // Gen3DDataCacheForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl_Layer);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Gen3DDataCacheForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_CachePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layer)).EndInit();
            this.groupControl_Layer.ResumeLayout(false);
            this.groupControl_Layer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LodPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LodType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
