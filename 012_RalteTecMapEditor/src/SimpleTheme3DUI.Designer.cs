namespace RalteTec.MapEditor
{
    partial class SimpleTheme3DUI
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleTheme3DUI));
            this.labelControl_Layer = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Type = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_LayerName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_ThemeType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup_BasicInfo = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroup_SetInfomation = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Layer
            // 
            resources.ApplyResources(this.labelControl_Layer, "labelControl_Layer");
            this.labelControl_Layer.Name = "labelControl_Layer";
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
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.ShowCaption = false;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup_BasicInfo;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup_BasicInfo,
            this.navBarGroup_SetInfomation});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollBar;
            // 
            // navBarGroup_BasicInfo
            // 
            resources.ApplyResources(this.navBarGroup_BasicInfo, "navBarGroup_BasicInfo");
            this.navBarGroup_BasicInfo.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup_BasicInfo.Expanded = true;
            this.navBarGroup_BasicInfo.GroupClientHeight = 67;
            this.navBarGroup_BasicInfo.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_BasicInfo.Name = "navBarGroup_BasicInfo";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.imageComboBoxEdit_LayerName);
            this.panelControl1.Controls.Add(this.imageComboBoxEdit_ThemeType);
            this.panelControl1.Controls.Add(this.labelControl_Layer);
            this.panelControl1.Controls.Add(this.labelControl_Type);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.groupControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            // 
            // navBarGroup_SetInfomation
            // 
            resources.ApplyResources(this.navBarGroup_SetInfomation, "navBarGroup_SetInfomation");
            this.navBarGroup_SetInfomation.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup_SetInfomation.Expanded = true;
            this.navBarGroup_SetInfomation.GroupClientHeight = 300;
            this.navBarGroup_SetInfomation.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup_SetInfomation.Name = "navBarGroup_SetInfomation";
            // 
            // SimpleTheme3DUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Name = "SimpleTheme3DUI";
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Layer;
        private DevExpress.XtraEditors.LabelControl labelControl_Type;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_LayerName;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_ThemeType;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_BasicInfo;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup_SetInfomation;
    }
}
