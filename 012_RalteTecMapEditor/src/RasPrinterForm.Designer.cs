namespace RalteTec.MapEditor
{
    partial class RasPrinterForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasPrinterForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_FilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Shake = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ImageWidth = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ImageHeight = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_FileDpi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_FileMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelHeight = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Description = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shake.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileDpi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.buttonEdit_FilePath);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // buttonEdit_FilePath
            // 
            resources.ApplyResources(this.buttonEdit_FilePath, "buttonEdit_FilePath");
            this.buttonEdit_FilePath.Name = "buttonEdit_FilePath";
            this.buttonEdit_FilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_FilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_FilePath_ButtonClick);
            this.buttonEdit_FilePath.EditValueChanged += new System.EventHandler(this.buttonEdit_FilePath_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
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
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.checkEdit_Shake);
            this.groupControl2.Controls.Add(this.textEdit_ImageWidth);
            this.groupControl2.Controls.Add(this.textEdit_ImageHeight);
            this.groupControl2.Controls.Add(this.comboBoxEdit_FileDpi);
            this.groupControl2.Controls.Add(this.comboBoxEdit_FileMode);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.labelHeight);
            this.groupControl2.Controls.Add(this.labelControl_Description);
            this.groupControl2.Controls.Add(this.labelWidth);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Name = "groupControl2";
            // 
            // checkEdit_Shake
            // 
            resources.ApplyResources(this.checkEdit_Shake, "checkEdit_Shake");
            this.checkEdit_Shake.Name = "checkEdit_Shake";
            this.checkEdit_Shake.Properties.AutoWidth = true;
            this.checkEdit_Shake.Properties.Caption = resources.GetString("checkEdit_Shake.Properties.Caption");
            // 
            // textEdit_ImageWidth
            // 
            resources.ApplyResources(this.textEdit_ImageWidth, "textEdit_ImageWidth");
            this.textEdit_ImageWidth.Name = "textEdit_ImageWidth";
            this.textEdit_ImageWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ImageWidth.Properties.Mask.MaskType")));
            this.textEdit_ImageWidth.EditValueChanged += new System.EventHandler(this.textEdit_HeightWidth_EditValueChanged);
            this.textEdit_ImageWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_HeightWidth_EditValueChanging);
            // 
            // textEdit_ImageHeight
            // 
            resources.ApplyResources(this.textEdit_ImageHeight, "textEdit_ImageHeight");
            this.textEdit_ImageHeight.Name = "textEdit_ImageHeight";
            this.textEdit_ImageHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ImageHeight.Properties.Mask.MaskType")));
            this.textEdit_ImageHeight.EditValueChanged += new System.EventHandler(this.textEdit_HeightWidth_EditValueChanged);
            this.textEdit_ImageHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_HeightWidth_EditValueChanging);
            // 
            // comboBoxEdit_FileDpi
            // 
            resources.ApplyResources(this.comboBoxEdit_FileDpi, "comboBoxEdit_FileDpi");
            this.comboBoxEdit_FileDpi.Name = "comboBoxEdit_FileDpi";
            this.comboBoxEdit_FileDpi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FileDpi.Properties.Buttons"))))});
            this.comboBoxEdit_FileDpi.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxEdit_FileDpi.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_FileDpi.Properties.Items"),
            resources.GetString("comboBoxEdit_FileDpi.Properties.Items1"),
            resources.GetString("comboBoxEdit_FileDpi.Properties.Items2")});
            this.comboBoxEdit_FileDpi.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_HeightWidth_EditValueChanging);
            // 
            // comboBoxEdit_FileMode
            // 
            resources.ApplyResources(this.comboBoxEdit_FileMode, "comboBoxEdit_FileMode");
            this.comboBoxEdit_FileMode.Name = "comboBoxEdit_FileMode";
            this.comboBoxEdit_FileMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FileMode.Properties.Buttons"))))});
            this.comboBoxEdit_FileMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_FileMode.Properties.Items"),
            resources.GetString("comboBoxEdit_FileMode.Properties.Items1")});
            this.comboBoxEdit_FileMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelHeight
            // 
            resources.ApplyResources(this.labelHeight, "labelHeight");
            this.labelHeight.Name = "labelHeight";
            // 
            // labelControl_Description
            // 
            resources.ApplyResources(this.labelControl_Description, "labelControl_Description");
            this.labelControl_Description.Name = "labelControl_Description";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // RasPrinterForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RasPrinterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shake.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileDpi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FileMode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_FilePath;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_ImageWidth;
        private DevExpress.XtraEditors.TextEdit textEdit_ImageHeight;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FileDpi;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FileMode;
        private DevExpress.XtraEditors.LabelControl labelHeight;
        private DevExpress.XtraEditors.LabelControl labelWidth;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl_Description;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Shake;
    }
}
