namespace RalteTec.TDEEditor
{
    partial class BombParamForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BombParamForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Style = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Axial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Distance = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_FrameNum = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RadioScale = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Style.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Axial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FrameNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RadioScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // comboBoxEdit_Style
            // 
            resources.ApplyResources(this.comboBoxEdit_Style, "comboBoxEdit_Style");
            this.comboBoxEdit_Style.Name = "comboBoxEdit_Style";
            this.comboBoxEdit_Style.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_Style.Properties.AccessibleDescription");
            this.comboBoxEdit_Style.Properties.AccessibleName = resources.GetString("comboBoxEdit_Style.Properties.AccessibleName");
            this.comboBoxEdit_Style.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Style.Properties.AutoHeight")));
            this.comboBoxEdit_Style.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Style.Properties.Buttons"))))});
            this.comboBoxEdit_Style.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Style.Properties.Items"),
            resources.GetString("comboBoxEdit_Style.Properties.Items1"),
            resources.GetString("comboBoxEdit_Style.Properties.Items2")});
            this.comboBoxEdit_Style.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_Style.Properties.NullValuePrompt");
            this.comboBoxEdit_Style.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Style.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_Style.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Style.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_Style_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // comboBoxEdit_Axial
            // 
            resources.ApplyResources(this.comboBoxEdit_Axial, "comboBoxEdit_Axial");
            this.comboBoxEdit_Axial.Name = "comboBoxEdit_Axial";
            this.comboBoxEdit_Axial.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_Axial.Properties.AccessibleDescription");
            this.comboBoxEdit_Axial.Properties.AccessibleName = resources.GetString("comboBoxEdit_Axial.Properties.AccessibleName");
            this.comboBoxEdit_Axial.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Axial.Properties.AutoHeight")));
            this.comboBoxEdit_Axial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Axial.Properties.Buttons"))))});
            this.comboBoxEdit_Axial.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Axial.Properties.Items"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items1"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items2"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items3"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items4"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items5"),
            resources.GetString("comboBoxEdit_Axial.Properties.Items6")});
            this.comboBoxEdit_Axial.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_Axial.Properties.NullValuePrompt");
            this.comboBoxEdit_Axial.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Axial.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_Axial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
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
            // textEdit_Distance
            // 
            resources.ApplyResources(this.textEdit_Distance, "textEdit_Distance");
            this.textEdit_Distance.Name = "textEdit_Distance";
            this.textEdit_Distance.Properties.AccessibleDescription = resources.GetString("textEdit_Distance.Properties.AccessibleDescription");
            this.textEdit_Distance.Properties.AccessibleName = resources.GetString("textEdit_Distance.Properties.AccessibleName");
            this.textEdit_Distance.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Distance.Properties.AutoHeight")));
            this.textEdit_Distance.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Distance.Properties.Mask.AutoComplete")));
            this.textEdit_Distance.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.BeepOnError")));
            this.textEdit_Distance.Properties.Mask.EditMask = resources.GetString("textEdit_Distance.Properties.Mask.EditMask");
            this.textEdit_Distance.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Distance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Distance.Properties.Mask.MaskType")));
            this.textEdit_Distance.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Distance.Properties.Mask.PlaceHolder")));
            this.textEdit_Distance.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.SaveLiteral")));
            this.textEdit_Distance.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Distance.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Distance.Properties.NullValuePrompt = resources.GetString("textEdit_Distance.Properties.NullValuePrompt");
            this.textEdit_Distance.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Distance.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_Distance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Distance_EditValueChanging);
            // 
            // textEdit_FrameNum
            // 
            resources.ApplyResources(this.textEdit_FrameNum, "textEdit_FrameNum");
            this.textEdit_FrameNum.Name = "textEdit_FrameNum";
            this.textEdit_FrameNum.Properties.AccessibleDescription = resources.GetString("textEdit_FrameNum.Properties.AccessibleDescription");
            this.textEdit_FrameNum.Properties.AccessibleName = resources.GetString("textEdit_FrameNum.Properties.AccessibleName");
            this.textEdit_FrameNum.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.AutoHeight")));
            this.textEdit_FrameNum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_FrameNum.Properties.Mask.AutoComplete")));
            this.textEdit_FrameNum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.Mask.BeepOnError")));
            this.textEdit_FrameNum.Properties.Mask.EditMask = resources.GetString("textEdit_FrameNum.Properties.Mask.EditMask");
            this.textEdit_FrameNum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_FrameNum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_FrameNum.Properties.Mask.MaskType")));
            this.textEdit_FrameNum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_FrameNum.Properties.Mask.PlaceHolder")));
            this.textEdit_FrameNum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.Mask.SaveLiteral")));
            this.textEdit_FrameNum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_FrameNum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_FrameNum.Properties.NullValuePrompt = resources.GetString("textEdit_FrameNum.Properties.NullValuePrompt");
            this.textEdit_FrameNum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_FrameNum.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_FrameNum.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Distance_EditValueChanging);
            // 
            // textEdit_RadioScale
            // 
            resources.ApplyResources(this.textEdit_RadioScale, "textEdit_RadioScale");
            this.textEdit_RadioScale.Name = "textEdit_RadioScale";
            this.textEdit_RadioScale.Properties.AccessibleDescription = resources.GetString("textEdit_RadioScale.Properties.AccessibleDescription");
            this.textEdit_RadioScale.Properties.AccessibleName = resources.GetString("textEdit_RadioScale.Properties.AccessibleName");
            this.textEdit_RadioScale.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.AutoHeight")));
            this.textEdit_RadioScale.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_RadioScale.Properties.Mask.AutoComplete")));
            this.textEdit_RadioScale.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.Mask.BeepOnError")));
            this.textEdit_RadioScale.Properties.Mask.EditMask = resources.GetString("textEdit_RadioScale.Properties.Mask.EditMask");
            this.textEdit_RadioScale.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_RadioScale.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_RadioScale.Properties.Mask.MaskType")));
            this.textEdit_RadioScale.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_RadioScale.Properties.Mask.PlaceHolder")));
            this.textEdit_RadioScale.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.Mask.SaveLiteral")));
            this.textEdit_RadioScale.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_RadioScale.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_RadioScale.Properties.NullValuePrompt = resources.GetString("textEdit_RadioScale.Properties.NullValuePrompt");
            this.textEdit_RadioScale.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_RadioScale.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_RadioScale.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Distance_EditValueChanging);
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
            // radioGroup1
            // 
            resources.ApplyResources(this.radioGroup1, "radioGroup1");
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.AccessibleDescription = resources.GetString("radioGroup1.Properties.AccessibleDescription");
            this.radioGroup1.Properties.AccessibleName = resources.GetString("radioGroup1.Properties.AccessibleName");
            this.radioGroup1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroup1.Properties.Appearance.BackColor")));
            this.radioGroup1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("radioGroup1.Properties.Appearance.GradientMode")));
            this.radioGroup1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("radioGroup1.Properties.Appearance.Image")));
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items"), resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items2"), resources.GetString("radioGroup1.Properties.Items3"))});
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Style);
            this.groupControl1.Controls.Add(this.comboBoxEdit_Axial);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit_Distance);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.textEdit_RadioScale);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.radioGroup1);
            this.groupControl2.Controls.Add(this.textEdit_FrameNum);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Name = "groupControl2";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // BombParamForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BombParamForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Style.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Axial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_FrameNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RadioScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Style;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Axial;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEdit_Distance;
        private DevExpress.XtraEditors.TextEdit textEdit_FrameNum;
        private DevExpress.XtraEditors.TextEdit textEdit_RadioScale;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
