namespace RalteTec.MapEditor
{
    partial class GraduatedThemeUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraduatedThemeUI));
            this.labelControl_Layer = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_SetNegativeSign = new DevExpress.XtraEditors.SimpleButton();
            this.spinEdit_UnitValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ShowNegativeValue = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Type = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEdit_LayerName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_ThemeType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UnitValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowNegativeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Layer
            // 
            resources.ApplyResources(this.labelControl_Layer, "labelControl_Layer");
            this.labelControl_Layer.Name = "labelControl_Layer";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_SetNegativeSign);
            this.panelControl1.Controls.Add(this.spinEdit_UnitValue);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.checkEdit_ShowNegativeValue);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_SetNegativeSign
            // 
            resources.ApplyResources(this.simpleButton_SetNegativeSign, "simpleButton_SetNegativeSign");
            this.simpleButton_SetNegativeSign.Name = "simpleButton_SetNegativeSign";
            this.simpleButton_SetNegativeSign.Click += new System.EventHandler(this.simpleButton_SetNegativeSign_Click);
            // 
            // spinEdit_UnitValue
            // 
            resources.ApplyResources(this.spinEdit_UnitValue, "spinEdit_UnitValue");
            this.spinEdit_UnitValue.Name = "spinEdit_UnitValue";
            this.spinEdit_UnitValue.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_UnitValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_UnitValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_UnitValue.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_UnitValue.EditValueChanged += new System.EventHandler(this.spinEdit1_EditValueChanged);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // checkEdit_ShowNegativeValue
            // 
            resources.ApplyResources(this.checkEdit_ShowNegativeValue, "checkEdit_ShowNegativeValue");
            this.checkEdit_ShowNegativeValue.Name = "checkEdit_ShowNegativeValue";
            this.checkEdit_ShowNegativeValue.Properties.AutoWidth = true;
            this.checkEdit_ShowNegativeValue.Properties.Caption = resources.GetString("checkEdit_ShowNegativeValue.Properties.Caption");
            this.checkEdit_ShowNegativeValue.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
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
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.Buttons;
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 67;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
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
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 353;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // GraduatedThemeUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl1);
            this.Name = "GraduatedThemeUI";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UnitValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowNegativeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_LayerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_ThemeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl labelControl_Layer;
        private DevExpress.XtraEditors.LabelControl labelControl_Type;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_LayerName;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_ThemeType;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_UnitValue;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowNegativeValue;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SetNegativeSign;
    }
}
