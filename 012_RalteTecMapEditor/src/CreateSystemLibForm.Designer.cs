namespace RalteTec.MapEditor
{
    partial class CreateSystemLibForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSystemLibForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_CreateEmpty = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_CreateByExist = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CreateEmpty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CreateByExist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AccessibleDescription = resources.GetString("textEdit1.Properties.AccessibleDescription");
            this.textEdit1.Properties.AccessibleName = resources.GetString("textEdit1.Properties.AccessibleName");
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit1.Properties.Mask.AutoComplete")));
            this.textEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit1.Properties.Mask.BeepOnError")));
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit1.Properties.Mask.PlaceHolder")));
            this.textEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit1.Properties.Mask.SaveLiteral")));
            this.textEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit1.Properties.Mask.ShowPlaceHolders")));
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit1.Properties.NullValuePrompt = resources.GetString("textEdit1.Properties.NullValuePrompt");
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit1_EditValueChanging);
            // 
            // checkEdit_CreateEmpty
            // 
            resources.ApplyResources(this.checkEdit_CreateEmpty, "checkEdit_CreateEmpty");
            this.checkEdit_CreateEmpty.Name = "checkEdit_CreateEmpty";
            this.checkEdit_CreateEmpty.Properties.AccessibleDescription = resources.GetString("checkEdit_CreateEmpty.Properties.AccessibleDescription");
            this.checkEdit_CreateEmpty.Properties.AccessibleName = resources.GetString("checkEdit_CreateEmpty.Properties.AccessibleName");
            this.checkEdit_CreateEmpty.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_CreateEmpty.Properties.AutoHeight")));
            this.checkEdit_CreateEmpty.Properties.AutoWidth = true;
            this.checkEdit_CreateEmpty.Properties.Caption = resources.GetString("checkEdit_CreateEmpty.Properties.Caption");
            this.checkEdit_CreateEmpty.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_CreateEmpty.Properties.DisplayValueChecked = resources.GetString("checkEdit_CreateEmpty.Properties.DisplayValueChecked");
            this.checkEdit_CreateEmpty.Properties.DisplayValueGrayed = resources.GetString("checkEdit_CreateEmpty.Properties.DisplayValueGrayed");
            this.checkEdit_CreateEmpty.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_CreateEmpty.Properties.DisplayValueUnchecked");
            this.checkEdit_CreateEmpty.Properties.RadioGroupIndex = 0;
            this.checkEdit_CreateEmpty.TabStop = false;
            this.checkEdit_CreateEmpty.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit_CreateByExist
            // 
            resources.ApplyResources(this.checkEdit_CreateByExist, "checkEdit_CreateByExist");
            this.checkEdit_CreateByExist.Name = "checkEdit_CreateByExist";
            this.checkEdit_CreateByExist.Properties.AccessibleDescription = resources.GetString("checkEdit_CreateByExist.Properties.AccessibleDescription");
            this.checkEdit_CreateByExist.Properties.AccessibleName = resources.GetString("checkEdit_CreateByExist.Properties.AccessibleName");
            this.checkEdit_CreateByExist.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_CreateByExist.Properties.AutoHeight")));
            this.checkEdit_CreateByExist.Properties.AutoWidth = true;
            this.checkEdit_CreateByExist.Properties.Caption = resources.GetString("checkEdit_CreateByExist.Properties.Caption");
            this.checkEdit_CreateByExist.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_CreateByExist.Properties.DisplayValueChecked = resources.GetString("checkEdit_CreateByExist.Properties.DisplayValueChecked");
            this.checkEdit_CreateByExist.Properties.DisplayValueGrayed = resources.GetString("checkEdit_CreateByExist.Properties.DisplayValueGrayed");
            this.checkEdit_CreateByExist.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_CreateByExist.Properties.DisplayValueUnchecked");
            this.checkEdit_CreateByExist.Properties.RadioGroupIndex = 0;
            this.checkEdit_CreateByExist.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.AccessibleDescription = resources.GetString("comboBoxEdit1.Properties.AccessibleDescription");
            this.comboBoxEdit1.Properties.AccessibleName = resources.GetString("comboBoxEdit1.Properties.AccessibleName");
            this.comboBoxEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit1.Properties.AutoHeight")));
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.NullValuePrompt = resources.GetString("comboBoxEdit1.Properties.NullValuePrompt");
            this.comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_CreateByExist);
            this.groupControl1.Controls.Add(this.checkEdit_CreateEmpty);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Name = "groupControl1";
            // 
            // CreateSystemLibForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSystemLibForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CreateEmpty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_CreateByExist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CreateEmpty;
        private DevExpress.XtraEditors.CheckEdit checkEdit_CreateByExist;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
