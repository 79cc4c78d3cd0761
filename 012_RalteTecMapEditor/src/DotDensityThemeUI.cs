/*
 * Shows and edits a dot-density theme on a vector layer, using DevExpress controls.
 * DisplayThemeInfo must run first. It stores the layer and theme in fields, fills the two
 * read-only combo boxes, loads the dot value with events muted, and passes the theme's point style
 * to the embedded PntInfoControl. Edits then flow back: the spin editor writes the theme's Value,
 * and the point control's change event calls SetInfo and updates the workspace node. Each of these
 * redraws the map only while real-time refresh is on. Apply redraws whenever a dot-density theme
 * is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.WorkSpace;
using RalteTec.G3DAnalysis;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.Desktop.UI.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public class DotDensityThemeUI : XtraUserControl, IThemesUI
    {
        #region 定义变量
        /// <summary>
        /// Set only by DisplayThemeInfo, so it stays null until that call; the guards in Apply and
        /// the point-style handler rely on this.
        /// </summary>
        private VectorLayer vLayer = null;         //图层对象
        private Theme theme = null;                //专题图对象
        private ImageList imgList;                 //图标列表
        private PntInfoControl pntInfoCtrl;        //点参数控件
        /// <summary>
        /// Starts true, so each edit redraws the map at once until SetRTRefresh(false) is called.
        /// </summary>
        private bool isEanbleRefresh = true;       //是否关联配置窗口刷新
        /// <summary>
        /// Cleared while DisplayThemeInfo loads the spin editor, so that load is not written back
        /// to the theme and does not trigger a redraw.
        /// </summary>
        private bool isEvent = true;               //是否响应事件
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DotDensityThemeUI(IApplication hk)
        {
            // Must run before the lines below, which use the combo boxes and panelControl2 that it
            // creates.
            InitializeComponent();

            //定义icon
            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.ImageSize = new System.Drawing.Size(16, 16);
            // The density icon takes index 0, which the theme-type item refers to.
            imgList.Images.Add(RalteTec.Desktop.Resources.Png_ThemeDensity_16);
            this.imageComboBoxEdit_ThemeType.Properties.SmallImages = imgList;
            this.imageComboBoxEdit_LayerName.Properties.SmallImages = imgList;

            //点颜色
            pntInfoCtrl = new PntInfoControl(null);
            // Created with no info; DisplayThemeInfo supplies its layer and point info later.
            pntInfoCtrl.GeoInfoChanged += new GeoInfoChangedEventHandler(pntInfoCtrl_GeoInfoChanged);
            pntInfoCtrl.Dock = DockStyle.Fill;
            this.panelControl2.Controls.Add(pntInfoCtrl);
        }
        #endregion

        #region 引用实现
        /// <summary>
        /// 显示当前点密度专题图的信息
        /// </summary>
        public void DisplayThemeInfo(MapLayer layer, Theme theme, int themeInfoIndex)
        {
            // Any other layer or theme type is ignored, and the fields keep whatever they held
            // before.
            if (layer is VectorLayer && theme is DotDensityTheme)
            {
                //查询同一种类型的专题图
                vLayer = layer as VectorLayer;
                this.theme = theme;
                DotDensityTheme curTheme = this.theme as DotDensityTheme;

                //显示当前图层的相关信息以及专题图信息
                if (imgList.Images.ContainsKey("layerkeyName"))
                {
                    imgList.Images.RemoveByKey("layerkeyName");
                }
                // The layer-name item below uses image index 1, the slot after the density icon.
                imgList.Images.Add("layerKeyName", RalteTec.WorkSpace.WorkSpacePanel.GetImageByItem(layer));

                //专题图类型
                this.imageComboBoxEdit_ThemeType.Properties.Items.Clear();
                // Items.Add returns the new item's index, which is 0 after Clear, so the one entry
                // is shown as selected.
                this.imageComboBoxEdit_ThemeType.SelectedIndex = this.imageComboBoxEdit_ThemeType.Properties.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Resources.String_DensityTheme, curTheme, 0));

                //图层名称
                this.imageComboBoxEdit_LayerName.Properties.Items.Clear();
                this.imageComboBoxEdit_LayerName.SelectedIndex = this.imageComboBoxEdit_LayerName.Properties.Items.Add(
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(vLayer.Name, vLayer, 1));

                //当前字段值
                isEvent = false;
                // The theme holds a double and the spin editor holds a decimal, so the value is
                // converted each way.
                this.spinEdit_DotValue.Value = Convert.ToDecimal(curTheme.Value);
                isEvent = true;

                //显示当前的点参数
                PntInfo pntInfo = curTheme.GetInfo() as PntInfo;
                // If the theme's info is not a PntInfo, the point control keeps showing its
                // previous settings.
                if (pntInfo != null)
                {
                    // The layer is handed over before the info, so the control has layer context
                    // when it shows the style.
                    pntInfoCtrl.VecLayer = vLayer;
                    pntInfoCtrl.GeoInfo = pntInfo as GeomInfo;
                }
            }
        }

        /// <summary>
        /// 应用当前点密度专题图相关设置
        /// </summary>
        public void Apply()
        {
            // Does nothing until DisplayThemeInfo has stored a layer and a dot-density theme.
            if (this.vLayer != null && this.theme as RalteTec.GeoMap.DotDensityTheme != null)
            {
                //刷新地图窗口
                WorkSpacePanel.RefreshMapView(this.vLayer, false);  
            }
        }

        /// <summary>
        /// 设置是否实时刷新
        /// </summary>
        /// <param name="bEanble">是否实时刷新</param>
        public void SetRTRefresh(bool bEanble)
        {
            //是否实时刷新
            this.isEanbleRefresh = bEanble;             
        }
        #endregion

        #region 控件响应事件
        //更新专题图的点密度值
        private void spinEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // False only during the load in DisplayThemeInfo; at other times user edits go
            // straight into the theme.
            if (this.isEvent == true)
            {
                //更新点密度值
                (this.theme as DotDensityTheme).Value = Convert.ToDouble(this.spinEdit_DotValue.Value);
                // With real-time refresh off, the new value is kept in the theme and the map waits
                // for Apply.
                if (this.isEanbleRefresh == true)
                {
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);  
                }
            }
        }

        //点颜色设置改变时，刷新视图
        private void pntInfoCtrl_GeoInfoChanged(object sender, EventArgs e)
        {
            if (this.vLayer != null && this.theme as RalteTec.GeoMap.DotDensityTheme != null)
            {
                //记录当前的专题图信息
                DotDensityTheme curTheme = this.theme as DotDensityTheme;
                // Copies the edited point style from the control into the theme so that it is
                // drawn and kept.
                curTheme.SetInfo(pntInfoCtrl.GeoInfo as PntInfo);

                //更新图层节点的图标与标题
                WorkSpacePanel.SetImageCaption(this.vLayer, this.theme, pntInfoCtrl.GeoInfo, null);

                // As with the dot value, the redraw is skipped when real-time refresh is off.
                if (this.isEanbleRefresh == true)
                {
                    RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(vLayer, false);  
                }
            }
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks this before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl_Layer;
        private DevExpress.XtraEditors.LabelControl labelControl_Type;
        private DevExpress.XtraEditors.LabelControl labelControl_DotValue;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_ThemeType;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_LayerName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_DotValue;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        /// <summary>
        /// One group holds the theme type and layer name, shown read-only, and the other holds the
        /// dot value and point-style panel.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_BasicInfomation;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_SetInfomation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the spin editor's EditValueChanged to
        /// spinEdit1_EditValueChanged. panelControl2 is left empty here so that the constructor can
        /// dock the point control into it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DotDensityThemeUI));
            this.labelControl_Layer = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_DotValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_DotValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Type = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_LayerName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_ThemeType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup_BasicInfomation = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.navBarGroup_SetInfomation = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_DotValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Layer
            // 
            resources.ApplyResources(this.labelControl_Layer, "labelControl_Layer");
            this.labelControl_Layer.Name = "labelControl_Layer";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.spinEdit_DotValue);
            this.panelControl1.Controls.Add(this.labelControl_DotValue);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // spinEdit_DotValue
            // 
            resources.ApplyResources(this.spinEdit_DotValue, "spinEdit_DotValue");
            this.spinEdit_DotValue.Name = "spinEdit_DotValue";
            this.spinEdit_DotValue.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_DotValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_DotValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_DotValue.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_DotValue.EditValueChanged += new System.EventHandler(this.spinEdit1_EditValueChanged);
            // 
            // labelControl_DotValue
            // 
            resources.ApplyResources(this.labelControl_DotValue, "labelControl_DotValue");
            this.labelControl_DotValue.Name = "labelControl_DotValue";
            // 
            // labelControl_Type
            // 
            resources.ApplyResources(this.labelControl_Type, "labelControl_Type");
            this.labelControl_Type.Name = "labelControl_Type";
            // 
            // imageComboBoxEdit_LayerName
            // 
            resources.ApplyResources(this.imageComboBoxEdit_LayerName, "imageComboBoxEdit_LayerName");
            this.imageComboBoxEdit_LayerName.Name = "imageComboBoxEdit_LayerName";
            this.imageComboBoxEdit_LayerName.Properties.AllowFocused = false;
            this.imageComboBoxEdit_LayerName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imageComboBoxEdit_LayerName.Properties.Appearance.BackColor")));
            this.imageComboBoxEdit_LayerName.Properties.Appearance.Options.UseBackColor = true;
            this.imageComboBoxEdit_LayerName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageComboBoxEdit_LayerName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // imageComboBoxEdit_ThemeType
            // 
            resources.ApplyResources(this.imageComboBoxEdit_ThemeType, "imageComboBoxEdit_ThemeType");
            this.imageComboBoxEdit_ThemeType.Name = "imageComboBoxEdit_ThemeType";
            this.imageComboBoxEdit_ThemeType.Properties.AllowFocused = false;
            this.imageComboBoxEdit_ThemeType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imageComboBoxEdit_ThemeType.Properties.Appearance.BackColor")));
            this.imageComboBoxEdit_ThemeType.Properties.Appearance.Options.UseBackColor = true;
            this.imageComboBoxEdit_ThemeType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageComboBoxEdit_ThemeType.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup_BasicInfomation;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup_BasicInfomation,
            this.navBarGroup_SetInfomation});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
            // 
            // navBarGroup_BasicInfomation
            // 
            resources.ApplyResources(this.navBarGroup_BasicInfomation, "navBarGroup_BasicInfomation");
            this.navBarGroup_BasicInfomation.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup_BasicInfomation.Expanded = true;
            this.navBarGroup_BasicInfomation.GroupClientHeight = 67;
            this.navBarGroup_BasicInfomation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_BasicInfomation.Name = "navBarGroup_BasicInfomation";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl3);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.imageComboBoxEdit_LayerName);
            this.panelControl3.Controls.Add(this.imageComboBoxEdit_ThemeType);
            this.panelControl3.Controls.Add(this.labelControl_Layer);
            this.panelControl3.Controls.Add(this.labelControl_Type);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl2);
            this.navBarGroupControlContainer2.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // navBarGroup_SetInfomation
            // 
            resources.ApplyResources(this.navBarGroup_SetInfomation, "navBarGroup_SetInfomation");
            this.navBarGroup_SetInfomation.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup_SetInfomation.Expanded = true;
            this.navBarGroup_SetInfomation.GroupClientHeight = 324;
            this.navBarGroup_SetInfomation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_SetInfomation.Name = "navBarGroup_SetInfomation";
            // 
            // DotDensityThemeUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Name = "DotDensityThemeUI";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_DotValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
