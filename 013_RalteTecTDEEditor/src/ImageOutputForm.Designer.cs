namespace RalteTec.TDEEditor
{
    partial class ImageOutputForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageOutputForm));
            this.groupControl_Parameters = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_IsShowOverlay = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_pixelUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Unit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Unit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Dpi = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_ResultPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Output = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).BeginInit();
            this.groupControl_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsShowOverlay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_pixelUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dpi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).BeginInit();
            this.groupControl_Output.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Parameters
            // 
            resources.ApplyResources(this.groupControl_Parameters, "groupControl_Parameters");
            this.groupControl_Parameters.Controls.Add(this.checkEdit_IsShowOverlay);
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_pixelUnit);
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_Unit2);
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_Unit1);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Width);
            this.groupControl_Parameters.Controls.Add(this.labelControl2);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Dpi);
            this.groupControl_Parameters.Controls.Add(this.labelControl3);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Height);
            this.groupControl_Parameters.Controls.Add(this.labelControl1);
            this.groupControl_Parameters.Name = "groupControl_Parameters";
            // 
            // checkEdit_IsShowOverlay
            // 
            resources.ApplyResources(this.checkEdit_IsShowOverlay, "checkEdit_IsShowOverlay");
            this.checkEdit_IsShowOverlay.Name = "checkEdit_IsShowOverlay";
            this.checkEdit_IsShowOverlay.Properties.AutoWidth = true;
            this.checkEdit_IsShowOverlay.Properties.Caption = resources.GetString("checkEdit_IsShowOverlay.Properties.Caption");
            // 
            // comboBoxEdit_pixelUnit
            // 
            resources.ApplyResources(this.comboBoxEdit_pixelUnit, "comboBoxEdit_pixelUnit");
            this.comboBoxEdit_pixelUnit.Name = "comboBoxEdit_pixelUnit";
            this.comboBoxEdit_pixelUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_pixelUnit.Properties.Buttons"))});
            this.comboBoxEdit_pixelUnit.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_pixelUnit.Properties.Items"),
            resources.GetString("comboBoxEdit_pixelUnit.Properties.Items1")});
            this.comboBoxEdit_pixelUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_pixelUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_pixelUnit_SelectedIndexChanged);
            // 
            // comboBoxEdit_Unit2
            // 
            resources.ApplyResources(this.comboBoxEdit_Unit2, "comboBoxEdit_Unit2");
            this.comboBoxEdit_Unit2.Name = "comboBoxEdit_Unit2";
            this.comboBoxEdit_Unit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_Unit2.Properties.Buttons"))});
            this.comboBoxEdit_Unit2.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Unit2.Properties.Items"),
            resources.GetString("comboBoxEdit_Unit2.Properties.Items1"),
            resources.GetString("comboBoxEdit_Unit2.Properties.Items2"),
            resources.GetString("comboBoxEdit_Unit2.Properties.Items3")});
            this.comboBoxEdit_Unit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Unit2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Unit1_SelectedIndexChanged);
            // 
            // comboBoxEdit_Unit1
            // 
            resources.ApplyResources(this.comboBoxEdit_Unit1, "comboBoxEdit_Unit1");
            this.comboBoxEdit_Unit1.Name = "comboBoxEdit_Unit1";
            this.comboBoxEdit_Unit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit_Unit1.Properties.Buttons"))});
            this.comboBoxEdit_Unit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Unit1.Properties.Items"),
            resources.GetString("comboBoxEdit_Unit1.Properties.Items1"),
            resources.GetString("comboBoxEdit_Unit1.Properties.Items2"),
            resources.GetString("comboBoxEdit_Unit1.Properties.Items3")});
            this.comboBoxEdit_Unit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Unit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Unit1_SelectedIndexChanged);
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Width.Properties.IsFloatValue = false;
            this.spinEdit_Width.Properties.Mask.EditMask = resources.GetString("spinEdit_Width.Properties.Mask.EditMask");
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Width.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Width.EditValueChanged += new System.EventHandler(this.spinEdit_Width_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // spinEdit_Dpi
            // 
            resources.ApplyResources(this.spinEdit_Dpi, "spinEdit_Dpi");
            this.spinEdit_Dpi.Name = "spinEdit_Dpi";
            this.spinEdit_Dpi.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Dpi.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Dpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Dpi.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.IsFloatValue = false;
            this.spinEdit_Height.Properties.Mask.EditMask = resources.GetString("spinEdit_Height.Properties.Mask.EditMask");
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Height.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonEdit_ResultPath
            // 
            resources.ApplyResources(this.buttonEdit_ResultPath, "buttonEdit_ResultPath");
            this.buttonEdit_ResultPath.Name = "buttonEdit_ResultPath";
            this.buttonEdit_ResultPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ResultPath.Properties.ReadOnly = true;
            this.buttonEdit_ResultPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultPath_ButtonClick);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupControl_Output
            // 
            this.groupControl_Output.Controls.Add(this.buttonEdit_ResultPath);
            this.groupControl_Output.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.groupControl_Output, "groupControl_Output");
            this.groupControl_Output.Name = "groupControl_Output";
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
            // ImageOutputForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl_Output);
            this.Controls.Add(this.groupControl_Parameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageOutputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).EndInit();
            this.groupControl_Parameters.ResumeLayout(false);
            this.groupControl_Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsShowOverlay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_pixelUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).EndInit();
            this.groupControl_Output.ResumeLayout(false);
            this.groupControl_Output.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Parameters;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ResultPath;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dpi;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl_Output;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsShowOverlay;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_pixelUnit;
    }
}
