namespace RalteTec.MapEditor
{
    partial class PiePropUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PiePropUserControl));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_TransFormType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControl_3DAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl_3DThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.colorSelectCombBox_BorderColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl_StartAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_MinStatisVal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.trackBarControl_InOutRadiusRatio = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransFormType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectCombBox_BorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_StartAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_StartAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MinStatisVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_InOutRadiusRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_InOutRadiusRatio.Properties)).BeginInit();
            this.SuspendLayout();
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
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // spinEdit_Radius
            // 
            resources.ApplyResources(this.spinEdit_Radius, "spinEdit_Radius");
            this.spinEdit_Radius.Name = "spinEdit_Radius";
            this.spinEdit_Radius.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Radius.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Radius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Radius.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Radius.ValueChanged += new System.EventHandler(this.spinEdit1_ValueChanged);
            this.spinEdit_Radius.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit1_EditValueChanging);
            // 
            // comboBoxEdit_TransFormType
            // 
            resources.ApplyResources(this.comboBoxEdit_TransFormType, "comboBoxEdit_TransFormType");
            this.comboBoxEdit_TransFormType.Name = "comboBoxEdit_TransFormType";
            this.comboBoxEdit_TransFormType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TransFormType.Properties.Buttons"))))});
            this.comboBoxEdit_TransFormType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TransFormType.Properties.Items"),
            resources.GetString("comboBoxEdit_TransFormType.Properties.Items1")});
            this.comboBoxEdit_TransFormType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TransFormType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // trackBarControl_3DAngle
            // 
            resources.ApplyResources(this.trackBarControl_3DAngle, "trackBarControl_3DAngle");
            this.trackBarControl_3DAngle.Name = "trackBarControl_3DAngle";
            this.trackBarControl_3DAngle.Properties.AutoSize = false;
            this.trackBarControl_3DAngle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControl_3DAngle.Properties.Maximum = 90;
            this.trackBarControl_3DAngle.Properties.ShowValueToolTip = true;
            this.trackBarControl_3DAngle.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_3DAngle.ValueChanged += new System.EventHandler(this.trackBarControl1_ValueChanged);
            // 
            // trackBarControl_3DThickness
            // 
            resources.ApplyResources(this.trackBarControl_3DThickness, "trackBarControl_3DThickness");
            this.trackBarControl_3DThickness.Name = "trackBarControl_3DThickness";
            this.trackBarControl_3DThickness.Properties.AutoSize = false;
            this.trackBarControl_3DThickness.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControl_3DThickness.Properties.Maximum = 100;
            this.trackBarControl_3DThickness.Properties.ShowValueToolTip = true;
            this.trackBarControl_3DThickness.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_3DThickness.ValueChanged += new System.EventHandler(this.trackBarControl2_ValueChanged);
            // 
            // colorSelectCombBox_BorderColor
            // 
            resources.ApplyResources(this.colorSelectCombBox_BorderColor, "colorSelectCombBox_BorderColor");
            this.colorSelectCombBox_BorderColor.Name = "colorSelectCombBox_BorderColor";
            this.colorSelectCombBox_BorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectCombBox_BorderColor.Properties.Buttons"))))});
            this.colorSelectCombBox_BorderColor.SelectColorNumber = 0;
            this.colorSelectCombBox_BorderColor.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.popupContainerEdit1_ColorChangedOnClick);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.trackBarControl_3DThickness);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.trackBarControl_3DAngle);
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // trackBarControl_StartAngle
            // 
            resources.ApplyResources(this.trackBarControl_StartAngle, "trackBarControl_StartAngle");
            this.trackBarControl_StartAngle.Name = "trackBarControl_StartAngle";
            this.trackBarControl_StartAngle.Properties.AutoSize = false;
            this.trackBarControl_StartAngle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControl_StartAngle.Properties.Maximum = 360;
            this.trackBarControl_StartAngle.Properties.ShowValueToolTip = true;
            this.trackBarControl_StartAngle.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_StartAngle.ValueChanged += new System.EventHandler(this.trackBarControl3_ValueChanged);
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.comboBoxEdit_MinStatisVal);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Name = "panelControl2";
            // 
            // comboBoxEdit_MinStatisVal
            // 
            resources.ApplyResources(this.comboBoxEdit_MinStatisVal, "comboBoxEdit_MinStatisVal");
            this.comboBoxEdit_MinStatisVal.Name = "comboBoxEdit_MinStatisVal";
            this.comboBoxEdit_MinStatisVal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_MinStatisVal.Properties.Buttons"))))});
            this.comboBoxEdit_MinStatisVal.EditValueChanged += new System.EventHandler(this.ComboBoxEdit_MinStatisVal_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.trackBarControl_InOutRadiusRatio);
            this.panelControl3.Controls.Add(this.labelControl8);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // trackBarControl_InOutRadiusRatio
            // 
            resources.ApplyResources(this.trackBarControl_InOutRadiusRatio, "trackBarControl_InOutRadiusRatio");
            this.trackBarControl_InOutRadiusRatio.Name = "trackBarControl_InOutRadiusRatio";
            this.trackBarControl_InOutRadiusRatio.Properties.AutoSize = false;
            this.trackBarControl_InOutRadiusRatio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trackBarControl_InOutRadiusRatio.Properties.Maximum = 100;
            this.trackBarControl_InOutRadiusRatio.Properties.ShowValueToolTip = true;
            this.trackBarControl_InOutRadiusRatio.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl_InOutRadiusRatio.ValueChanged += new System.EventHandler(this.trackBarControl4_ValueChanged);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // PiePropUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.spinEdit_Radius);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.trackBarControl_StartAngle);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.colorSelectCombBox_BorderColor);
            this.Controls.Add(this.comboBoxEdit_TransFormType);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "PiePropUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Radius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransFormType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_3DThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectCombBox_BorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_StartAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_StartAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_MinStatisVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_InOutRadiusRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl_InOutRadiusRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TransFormType;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectCombBox_BorderColor;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3DAngle;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_3DThickness;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_StartAngle;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl_InOutRadiusRatio;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_MinStatisVal;
    }
}
