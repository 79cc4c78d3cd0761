/*
 * A dialog that links a scene to one of the supplied map windows and records whether the graphic
 * is laid out vertically or horizontally. The constructor builds the controls, keeps the scene and
 * map list, and gives the map combo a one-picture image list; then InitInfo shows the scene name
 * and fills the combo with a "none" entry followed by the maps. The two check boxes behave as an
 * exclusive pair: each handler checks its own box and clears the other. The shared bUpdating flag
 * tells the handlers to ignore changes made by code. Vertical and MapControl read and set the
 * choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.GISControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 添加场景关联图形
    /// </summary>
    class SceneReferForm : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components = null;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private LabelControl labelControl3;

        private LabelControl labelControl_Scene;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private CheckEdit checkEdit_Horizontal;
        private CheckEdit checkEdit_Vertical;
        private GroupControl groupControl1;
        private ImageComboBoxEdit imageComboBoxEdit_Map;

        /// <summary>
        /// True while code itself changes the check boxes or the combo, so the CheckedChanged
        /// handlers skip those changes; without it, a handler setting the other box would fire that
        /// box's handler in turn.
        /// </summary>
        private bool bUpdating = false;

        // 关联的地图窗口
        private List<GISControl.MapControl> mapCtrls = null;
        private SceneControl sceneCtrl = null;
        private ImageList imgList;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneReferForm));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Scene = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_Map = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Horizontal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Vertical = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Map.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // labelControl_Scene
            // 
            resources.ApplyResources(this.labelControl_Scene, "labelControl_Scene");
            this.labelControl_Scene.Name = "labelControl_Scene";
            // 
            // imageComboBoxEdit_Map
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Map, "imageComboBoxEdit_Map");
            this.imageComboBoxEdit_Map.Name = "imageComboBoxEdit_Map";
            this.imageComboBoxEdit_Map.Properties.AccessibleDescription = ((string)(resources.GetObject("imageComboBoxEdit_Map.Properties.AccessibleDescription")));
            this.imageComboBoxEdit_Map.Properties.AccessibleName = ((string)(resources.GetObject("imageComboBoxEdit_Map.Properties.AccessibleName")));
            this.imageComboBoxEdit_Map.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Map.Properties.AutoHeight")));
            this.imageComboBoxEdit_Map.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Map.Properties.Buttons"))))});
            this.imageComboBoxEdit_Map.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Map.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Map.Properties.NullValuePrompt = ((string)(resources.GetObject("imageComboBoxEdit_Map.Properties.NullValuePrompt")));
            this.imageComboBoxEdit_Map.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Map.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // checkEdit_Horizontal
            // 
            resources.ApplyResources(this.checkEdit_Horizontal, "checkEdit_Horizontal");
            this.checkEdit_Horizontal.Name = "checkEdit_Horizontal";
            this.checkEdit_Horizontal.Properties.AccessibleDescription = ((string)(resources.GetObject("checkEdit_Horizontal.Properties.AccessibleDescription")));
            this.checkEdit_Horizontal.Properties.AccessibleName = ((string)(resources.GetObject("checkEdit_Horizontal.Properties.AccessibleName")));
            this.checkEdit_Horizontal.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Horizontal.Properties.AutoHeight")));
            this.checkEdit_Horizontal.Properties.AutoWidth = true;
            this.checkEdit_Horizontal.Properties.Caption = resources.GetString("checkEdit_Horizontal.Properties.Caption");
            this.checkEdit_Horizontal.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((DevExpress.XtraEditors.Controls.CheckStyles.Style4 | DevExpress.XtraEditors.Controls.CheckStyles.Style5)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Standard)
                        | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Optimized)));
            this.checkEdit_Horizontal.Properties.DisplayValueChecked = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueChecked");
            this.checkEdit_Horizontal.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueGrayed");
            this.checkEdit_Horizontal.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueUnchecked");
            this.checkEdit_Horizontal.CheckedChanged += new System.EventHandler(this.checkEdit_Horizontal_CheckedChanged);
            // 
            // checkEdit_Vertical
            // 
            resources.ApplyResources(this.checkEdit_Vertical, "checkEdit_Vertical");
            this.checkEdit_Vertical.Name = "checkEdit_Vertical";
            this.checkEdit_Vertical.Properties.AccessibleDescription = ((string)(resources.GetObject("checkEdit_Vertical.Properties.AccessibleDescription")));
            this.checkEdit_Vertical.Properties.AccessibleName = ((string)(resources.GetObject("checkEdit_Vertical.Properties.AccessibleName")));
            this.checkEdit_Vertical.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Vertical.Properties.AutoHeight")));
            this.checkEdit_Vertical.Properties.AutoWidth = true;
            this.checkEdit_Vertical.Properties.Caption = resources.GetString("checkEdit_Vertical.Properties.Caption");
            this.checkEdit_Vertical.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((DevExpress.XtraEditors.Controls.CheckStyles.Style4 | DevExpress.XtraEditors.Controls.CheckStyles.Style5)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Standard)
                        | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Radio)
                        | DevExpress.XtraEditors.Controls.CheckStyles.Optimized)));
            this.checkEdit_Vertical.Properties.DisplayValueChecked = resources.GetString("checkEdit_Vertical.Properties.DisplayValueChecked");
            this.checkEdit_Vertical.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Vertical.Properties.DisplayValueGrayed");
            this.checkEdit_Vertical.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Vertical.Properties.DisplayValueUnchecked");
            this.checkEdit_Vertical.CheckedChanged += new System.EventHandler(this.checkEdit_Vertical_CheckedChanged);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.checkEdit_Vertical);
            this.groupControl1.Controls.Add(this.labelControl_Scene);
            this.groupControl1.Controls.Add(this.checkEdit_Horizontal);
            this.groupControl1.Controls.Add(this.imageComboBoxEdit_Map);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // SceneReferForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SceneReferForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Map.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public SceneReferForm(SceneControl sceneCtrl, List<GISControl.MapControl> mapCtrls)
        {
            InitializeComponent();
            this.mapCtrls = mapCtrls;
            this.sceneCtrl = sceneCtrl;

            // 初始化图片列表
            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.ImageSize = new Size(16, 16);
            // The only image sits at index 0, which every map item uses; the "none" item uses -1
            // to show no image.
            imgList.Images.Add(RalteTec.Desktop.Resources.Png_MapView_16);
            imageComboBoxEdit_Map.Properties.SmallImages = imgList;
            imageComboBoxEdit_Map.Properties.LargeImages = imgList;

            InitInfo();
        }

        /// <summary>
        /// 是否纵向设置图形
        /// </summary>
        public bool Vertical
        {
            get
            {
                return checkEdit_Vertical.Checked;
            }
            set
            {
                bUpdating = true;
                // The inner assignment sets Vertical and yields its value, which is then negated
                // for Horizontal: for example, true leaves Vertical checked and Horizontal
                // cleared. The flag keeps the handlers from undoing this.
                checkEdit_Horizontal.Checked = !(checkEdit_Vertical.Checked = value);
                bUpdating = false;
            }
        }

        /// <summary>
        /// 得到或设置所选定的图形
        /// </summary>
        public GISControl.MapControl MapControl
        {
            get
            {
                ImageComboBoxItem item = imageComboBoxEdit_Map.SelectedItem as ImageComboBoxItem;
                if (item != null)
                {
                    // Returns null both when nothing is selected and when the "none" item is
                    // selected, since that item's Value is null.
                    return item.Value as GISControl.MapControl;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    foreach (ImageComboBoxItem item in imageComboBoxEdit_Map.Properties.Items)
                    {
                        if (item != null)
                            if (item.Value is GISControl.MapControl && ((item.Value as GISControl.MapControl).Handle == value.Handle))
                            {
                                imageComboBoxEdit_Map.SelectedItem = item;
                                break;
                            }
                    }
                }
                else
                {
                    // A null value selects index 0, which InitInfo always fills with the "none"
                    // entry.
                    imageComboBoxEdit_Map.SelectedIndex = 0;
                }
            }
        }

        private void InitInfo()
        {
            bUpdating = true;
            // The label stays empty when no scene is found for the scene control.
            Scene scene = SceneReferHelp.GetScene(this.sceneCtrl);
            if (scene != null)
                labelControl_Scene.Text = scene.Name;
            else
                labelControl_Scene.Text = "";

            // 地图
            imageComboBoxEdit_Map.Properties.Items.Clear();
            imageComboBoxEdit_Map.Text = "";
            // 空项
            ImageComboBoxItem itemNull = new ImageComboBoxItem();
            // The "none" entry is added first, so it holds index 0, which the MapControl setter
            // relies on.
            itemNull.Value = null;
            itemNull.ImageIndex = -1;
            itemNull.Description = Plugin.Properties.Resources.String_None;
            imageComboBoxEdit_Map.Properties.Items.Add(itemNull);

            if (mapCtrls != null)
            {
                int count = mapCtrls.Count;
                for (int i = 0; i < count; i++)
                {
                    GISControl.MapControl mapCtrl = mapCtrls[i];
                    // Null entries are skipped, so combo positions can differ from list positions:
                    // for example, the list [A, null, B] gives the items none, A, B.
                    if (mapCtrl != null)
                    {
                        ImageComboBoxItem item = new ImageComboBoxItem();
                        item.Value = mapCtrl;
                        item.ImageIndex = 0;
                        // The item is labelled with its active map's name, or left blank if the
                        // window has no active map.
                        GeoMap.Map map = mapCtrl.ActiveMap;
                        if (map != null)
                            item.Description = map.Name;
                        else
                            item.Description = "";
                        imageComboBoxEdit_Map.Properties.Items.Add(item);
                    }
                }
            }
            if (imageComboBoxEdit_Map.Properties.Items.Count > 0)
            {
                imageComboBoxEdit_Map.SelectedIndex = 0;
            }
            bUpdating = false;
        }

        /// <summary>
        /// Any user click ends with Horizontal checked and Vertical cleared, even a click that
        /// unchecks Horizontal, so the pair acts like radio buttons.
        /// </summary>
        private void checkEdit_Horizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                checkEdit_Horizontal.Checked = true;
                checkEdit_Vertical.Checked = false;

                bUpdating = false;
            }
        }

        /// <summary>
        /// Mirrors the Horizontal handler: Vertical ends checked and Horizontal cleared, whichever
        /// way the click went.
        /// </summary>
        private void checkEdit_Vertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                bUpdating = true;
                checkEdit_Horizontal.Checked = false;
                checkEdit_Vertical.Checked = true;

                bUpdating = false;
            }
        }
    }
}
