namespace RalteTec.MapEditor
{
    partial class PSPrinterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PSPrinterForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_FilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_UnFontColor = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_PSFontCode = new DevExpress.XtraEditors.CheckEdit();
            this.psDivClrCKEdit = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_ImageWidth = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ImageHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelHeight = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PSFontCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.psDivClrCKEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageHeight.Properties)).BeginInit();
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
            this.groupControl2.Controls.Add(this.labelControl_UnFontColor);
            this.groupControl2.Controls.Add(this.checkEdit_PSFontCode);
            this.groupControl2.Controls.Add(this.psDivClrCKEdit);
            this.groupControl2.Controls.Add(this.textEdit_ImageWidth);
            this.groupControl2.Controls.Add(this.textEdit_ImageHeight);
            this.groupControl2.Controls.Add(this.labelHeight);
            this.groupControl2.Controls.Add(this.labelWidth);
            this.groupControl2.Name = "groupControl2";
            // 
            // labelControl_UnFontColor
            // 
            this.labelControl_UnFontColor.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl_UnFontColor.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl_UnFontColor, "labelControl_UnFontColor");
            this.labelControl_UnFontColor.Name = "labelControl_UnFontColor";
            // 
            // checkEdit_PSFontCode
            // 
            resources.ApplyResources(this.checkEdit_PSFontCode, "checkEdit_PSFontCode");
            this.checkEdit_PSFontCode.Name = "checkEdit_PSFontCode";
            this.checkEdit_PSFontCode.Properties.AutoWidth = true;
            this.checkEdit_PSFontCode.Properties.Caption = resources.GetString("checkEdit_PSFontCode.Properties.Caption");
            // 
            // psDivClrCKEdit
            // 
            resources.ApplyResources(this.psDivClrCKEdit, "psDivClrCKEdit");
            this.psDivClrCKEdit.Name = "psDivClrCKEdit";
            this.psDivClrCKEdit.Properties.AutoWidth = true;
            this.psDivClrCKEdit.Properties.Caption = resources.GetString("psDivClrCKEdit.Properties.Caption");
            // 
            // textEdit_ImageWidth
            // 
            resources.ApplyResources(this.textEdit_ImageWidth, "textEdit_ImageWidth");
            this.textEdit_ImageWidth.Name = "textEdit_ImageWidth";
            this.textEdit_ImageWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ImageWidth.Properties.Mask.MaskType")));
            this.textEdit_ImageWidth.Properties.ReadOnly = true;
            // 
            // textEdit_ImageHeight
            // 
            resources.ApplyResources(this.textEdit_ImageHeight, "textEdit_ImageHeight");
            this.textEdit_ImageHeight.Name = "textEdit_ImageHeight";
            this.textEdit_ImageHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ImageHeight.Properties.Mask.MaskType")));
            this.textEdit_ImageHeight.Properties.ReadOnly = true;
            // 
            // labelHeight
            // 
            resources.ApplyResources(this.labelHeight, "labelHeight");
            this.labelHeight.Name = "labelHeight";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // PSPrinterForm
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
            this.Name = "PSPrinterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_FilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PSFontCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.psDivClrCKEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ImageHeight.Properties)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelHeight;
        private DevExpress.XtraEditors.LabelControl labelWidth;
        private DevExpress.XtraEditors.CheckEdit psDivClrCKEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PSFontCode;
        private DevExpress.XtraEditors.LabelControl labelControl_UnFontColor;
    }
}
