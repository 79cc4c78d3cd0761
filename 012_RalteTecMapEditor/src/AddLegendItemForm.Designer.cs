namespace RalteTec.MapEditor
{
    partial class AddLegendItemForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddLegendItemForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditLegendClasses = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditLegendDescribe = new DevExpress.XtraEditors.TextEdit();
            this.textEditLegendCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditLegendName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegendClasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendDescribe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.comboBoxEditLegendClasses);
            this.groupControl1.Controls.Add(this.textEditLegendDescribe);
            this.groupControl1.Controls.Add(this.textEditLegendCode);
            this.groupControl1.Controls.Add(this.textEditLegendName);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // comboBoxEditLegendClasses
            // 
            resources.ApplyResources(this.comboBoxEditLegendClasses, "comboBoxEditLegendClasses");
            this.comboBoxEditLegendClasses.Name = "comboBoxEditLegendClasses";
            this.comboBoxEditLegendClasses.Properties.AccessibleDescription = resources.GetString("comboBoxEditLegendClasses.Properties.AccessibleDescription");
            this.comboBoxEditLegendClasses.Properties.AccessibleName = resources.GetString("comboBoxEditLegendClasses.Properties.AccessibleName");
            this.comboBoxEditLegendClasses.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEditLegendClasses.Properties.AutoHeight")));
            this.comboBoxEditLegendClasses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditLegendClasses.Properties.Buttons"))))});
            this.comboBoxEditLegendClasses.Properties.NullValuePrompt = resources.GetString("comboBoxEditLegendClasses.Properties.NullValuePrompt");
            this.comboBoxEditLegendClasses.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEditLegendClasses.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEditLegendClasses.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // textEditLegendDescribe
            // 
            resources.ApplyResources(this.textEditLegendDescribe, "textEditLegendDescribe");
            this.textEditLegendDescribe.Name = "textEditLegendDescribe";
            this.textEditLegendDescribe.Properties.AccessibleDescription = resources.GetString("textEditLegendDescribe.Properties.AccessibleDescription");
            this.textEditLegendDescribe.Properties.AccessibleName = resources.GetString("textEditLegendDescribe.Properties.AccessibleName");
            this.textEditLegendDescribe.Properties.AutoHeight = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.AutoHeight")));
            this.textEditLegendDescribe.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditLegendDescribe.Properties.Mask.AutoComplete")));
            this.textEditLegendDescribe.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.Mask.BeepOnError")));
            this.textEditLegendDescribe.Properties.Mask.EditMask = resources.GetString("textEditLegendDescribe.Properties.Mask.EditMask");
            this.textEditLegendDescribe.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.Mask.IgnoreMaskBlank")));
            this.textEditLegendDescribe.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditLegendDescribe.Properties.Mask.MaskType")));
            this.textEditLegendDescribe.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditLegendDescribe.Properties.Mask.PlaceHolder")));
            this.textEditLegendDescribe.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.Mask.SaveLiteral")));
            this.textEditLegendDescribe.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.Mask.ShowPlaceHolders")));
            this.textEditLegendDescribe.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditLegendDescribe.Properties.NullValuePrompt = resources.GetString("textEditLegendDescribe.Properties.NullValuePrompt");
            this.textEditLegendDescribe.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditLegendDescribe.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditLegendDescribe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditLegendDescribe_KeyPress);
            // 
            // textEditLegendCode
            // 
            resources.ApplyResources(this.textEditLegendCode, "textEditLegendCode");
            this.textEditLegendCode.Name = "textEditLegendCode";
            this.textEditLegendCode.Properties.AccessibleDescription = resources.GetString("textEditLegendCode.Properties.AccessibleDescription");
            this.textEditLegendCode.Properties.AccessibleName = resources.GetString("textEditLegendCode.Properties.AccessibleName");
            this.textEditLegendCode.Properties.AutoHeight = ((bool)(resources.GetObject("textEditLegendCode.Properties.AutoHeight")));
            this.textEditLegendCode.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditLegendCode.Properties.Mask.AutoComplete")));
            this.textEditLegendCode.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditLegendCode.Properties.Mask.BeepOnError")));
            this.textEditLegendCode.Properties.Mask.EditMask = resources.GetString("textEditLegendCode.Properties.Mask.EditMask");
            this.textEditLegendCode.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditLegendCode.Properties.Mask.IgnoreMaskBlank")));
            this.textEditLegendCode.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditLegendCode.Properties.Mask.MaskType")));
            this.textEditLegendCode.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditLegendCode.Properties.Mask.PlaceHolder")));
            this.textEditLegendCode.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditLegendCode.Properties.Mask.SaveLiteral")));
            this.textEditLegendCode.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditLegendCode.Properties.Mask.ShowPlaceHolders")));
            this.textEditLegendCode.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditLegendCode.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditLegendCode.Properties.NullValuePrompt = resources.GetString("textEditLegendCode.Properties.NullValuePrompt");
            this.textEditLegendCode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditLegendCode.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEditLegendName
            // 
            resources.ApplyResources(this.textEditLegendName, "textEditLegendName");
            this.textEditLegendName.Name = "textEditLegendName";
            this.textEditLegendName.Properties.AccessibleDescription = resources.GetString("textEditLegendName.Properties.AccessibleDescription");
            this.textEditLegendName.Properties.AccessibleName = resources.GetString("textEditLegendName.Properties.AccessibleName");
            this.textEditLegendName.Properties.AutoHeight = ((bool)(resources.GetObject("textEditLegendName.Properties.AutoHeight")));
            this.textEditLegendName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditLegendName.Properties.Mask.AutoComplete")));
            this.textEditLegendName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditLegendName.Properties.Mask.BeepOnError")));
            this.textEditLegendName.Properties.Mask.EditMask = resources.GetString("textEditLegendName.Properties.Mask.EditMask");
            this.textEditLegendName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditLegendName.Properties.Mask.IgnoreMaskBlank")));
            this.textEditLegendName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditLegendName.Properties.Mask.MaskType")));
            this.textEditLegendName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditLegendName.Properties.Mask.PlaceHolder")));
            this.textEditLegendName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditLegendName.Properties.Mask.SaveLiteral")));
            this.textEditLegendName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditLegendName.Properties.Mask.ShowPlaceHolders")));
            this.textEditLegendName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditLegendName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditLegendName.Properties.NullValuePrompt = resources.GetString("textEditLegendName.Properties.NullValuePrompt");
            this.textEditLegendName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditLegendName.Properties.NullValuePromptShowForEmptyValue")));
            this.textEditLegendName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditLegendName_KeyPress);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.simpleButton5);
            this.groupControl2.Controls.Add(this.simpleButton4);
            this.groupControl2.Controls.Add(this.simpleButton3);
            this.groupControl2.Controls.Add(this.checkEdit4);
            this.groupControl2.Controls.Add(this.checkEdit3);
            this.groupControl2.Controls.Add(this.checkEdit2);
            this.groupControl2.Controls.Add(this.checkEdit1);
            this.groupControl2.Name = "groupControl2";
            // 
            // simpleButton5
            // 
            resources.ApplyResources(this.simpleButton5, "simpleButton5");
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton4
            // 
            resources.ApplyResources(this.simpleButton4, "simpleButton4");
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // checkEdit4
            // 
            resources.ApplyResources(this.checkEdit4, "checkEdit4");
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.AccessibleDescription = resources.GetString("checkEdit4.Properties.AccessibleDescription");
            this.checkEdit4.Properties.AccessibleName = resources.GetString("checkEdit4.Properties.AccessibleName");
            this.checkEdit4.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit4.Properties.AutoHeight")));
            this.checkEdit4.Properties.AutoWidth = true;
            this.checkEdit4.Properties.Caption = resources.GetString("checkEdit4.Properties.Caption");
            this.checkEdit4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit4.Properties.DisplayValueChecked = resources.GetString("checkEdit4.Properties.DisplayValueChecked");
            this.checkEdit4.Properties.DisplayValueGrayed = resources.GetString("checkEdit4.Properties.DisplayValueGrayed");
            this.checkEdit4.Properties.DisplayValueUnchecked = resources.GetString("checkEdit4.Properties.DisplayValueUnchecked");
            this.checkEdit4.Properties.RadioGroupIndex = 1;
            this.checkEdit4.TabStop = false;
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.AccessibleDescription = resources.GetString("checkEdit3.Properties.AccessibleDescription");
            this.checkEdit3.Properties.AccessibleName = resources.GetString("checkEdit3.Properties.AccessibleName");
            this.checkEdit3.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit3.Properties.AutoHeight")));
            this.checkEdit3.Properties.AutoWidth = true;
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit3.Properties.DisplayValueChecked = resources.GetString("checkEdit3.Properties.DisplayValueChecked");
            this.checkEdit3.Properties.DisplayValueGrayed = resources.GetString("checkEdit3.Properties.DisplayValueGrayed");
            this.checkEdit3.Properties.DisplayValueUnchecked = resources.GetString("checkEdit3.Properties.DisplayValueUnchecked");
            this.checkEdit3.Properties.RadioGroupIndex = 1;
            this.checkEdit3.TabStop = false;
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.AccessibleDescription = resources.GetString("checkEdit2.Properties.AccessibleDescription");
            this.checkEdit2.Properties.AccessibleName = resources.GetString("checkEdit2.Properties.AccessibleName");
            this.checkEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit2.Properties.AutoHeight")));
            this.checkEdit2.Properties.AutoWidth = true;
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Properties.DisplayValueChecked = resources.GetString("checkEdit2.Properties.DisplayValueChecked");
            this.checkEdit2.Properties.DisplayValueGrayed = resources.GetString("checkEdit2.Properties.DisplayValueGrayed");
            this.checkEdit2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit2.Properties.DisplayValueUnchecked");
            this.checkEdit2.Properties.RadioGroupIndex = 1;
            this.checkEdit2.TabStop = false;
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AccessibleDescription = resources.GetString("checkEdit1.Properties.AccessibleDescription");
            this.checkEdit1.Properties.AccessibleName = resources.GetString("checkEdit1.Properties.AccessibleName");
            this.checkEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit1.Properties.AutoHeight")));
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // AddLegendItemForm
            // 
            this.AcceptButton = this.simpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddLegendItemForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLegendClasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendDescribe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.TextEdit textEditLegendDescribe;
        private DevExpress.XtraEditors.TextEdit textEditLegendCode;
        private DevExpress.XtraEditors.TextEdit textEditLegendName;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLegendClasses;
    }
}
