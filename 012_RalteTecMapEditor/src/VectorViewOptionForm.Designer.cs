namespace RalteTec.MapEditor
{
    partial class VectorViewOptionForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorViewOptionForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.colorGCPID = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorRealPnt = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.textEditGCPIDHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEditGCPRadius = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditSnapRadius = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorThePnt = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_MatchScope = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGCPID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRealPnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGCPIDHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGCPRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSnapRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorThePnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MatchScope.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.checkEdit2.Properties.DisplayValueChecked = resources.GetString("checkEdit2.Properties.DisplayValueChecked");
            this.checkEdit2.Properties.DisplayValueGrayed = resources.GetString("checkEdit2.Properties.DisplayValueGrayed");
            this.checkEdit2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit2.Properties.DisplayValueUnchecked");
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
            this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            // 
            // colorGCPID
            // 
            resources.ApplyResources(this.colorGCPID, "colorGCPID");
            this.colorGCPID.Name = "colorGCPID";
            this.colorGCPID.Properties.AccessibleDescription = resources.GetString("colorGCPID.Properties.AccessibleDescription");
            this.colorGCPID.Properties.AccessibleName = resources.GetString("colorGCPID.Properties.AccessibleName");
            this.colorGCPID.Properties.AutoHeight = ((bool)(resources.GetObject("colorGCPID.Properties.AutoHeight")));
            this.colorGCPID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorGCPID.Properties.Buttons"))))});
            this.colorGCPID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorGCPID.Properties.Mask.AutoComplete")));
            this.colorGCPID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorGCPID.Properties.Mask.BeepOnError")));
            this.colorGCPID.Properties.Mask.EditMask = resources.GetString("colorGCPID.Properties.Mask.EditMask");
            this.colorGCPID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorGCPID.Properties.Mask.IgnoreMaskBlank")));
            this.colorGCPID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorGCPID.Properties.Mask.MaskType")));
            this.colorGCPID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorGCPID.Properties.Mask.PlaceHolder")));
            this.colorGCPID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorGCPID.Properties.Mask.SaveLiteral")));
            this.colorGCPID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorGCPID.Properties.Mask.ShowPlaceHolders")));
            this.colorGCPID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorGCPID.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorGCPID.Properties.NullValuePrompt = resources.GetString("colorGCPID.Properties.NullValuePrompt");
            this.colorGCPID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorGCPID.Properties.NullValuePromptShowForEmptyValue")));
            this.colorGCPID.SelectColorNumber = 0;
            // 
            // colorRealPnt
            // 
            resources.ApplyResources(this.colorRealPnt, "colorRealPnt");
            this.colorRealPnt.Name = "colorRealPnt";
            this.colorRealPnt.Properties.AccessibleDescription = resources.GetString("colorRealPnt.Properties.AccessibleDescription");
            this.colorRealPnt.Properties.AccessibleName = resources.GetString("colorRealPnt.Properties.AccessibleName");
            this.colorRealPnt.Properties.AutoHeight = ((bool)(resources.GetObject("colorRealPnt.Properties.AutoHeight")));
            this.colorRealPnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorRealPnt.Properties.Buttons"))))});
            this.colorRealPnt.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorRealPnt.Properties.Mask.AutoComplete")));
            this.colorRealPnt.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorRealPnt.Properties.Mask.BeepOnError")));
            this.colorRealPnt.Properties.Mask.EditMask = resources.GetString("colorRealPnt.Properties.Mask.EditMask");
            this.colorRealPnt.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorRealPnt.Properties.Mask.IgnoreMaskBlank")));
            this.colorRealPnt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorRealPnt.Properties.Mask.MaskType")));
            this.colorRealPnt.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorRealPnt.Properties.Mask.PlaceHolder")));
            this.colorRealPnt.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorRealPnt.Properties.Mask.SaveLiteral")));
            this.colorRealPnt.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorRealPnt.Properties.Mask.ShowPlaceHolders")));
            this.colorRealPnt.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorRealPnt.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorRealPnt.Properties.NullValuePrompt = resources.GetString("colorRealPnt.Properties.NullValuePrompt");
            this.colorRealPnt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorRealPnt.Properties.NullValuePromptShowForEmptyValue")));
            this.colorRealPnt.SelectColorNumber = 0;
            // 
            // textEditGCPIDHeight
            // 
            resources.ApplyResources(this.textEditGCPIDHeight, "textEditGCPIDHeight");
            this.textEditGCPIDHeight.Name = "textEditGCPIDHeight";
            this.textEditGCPIDHeight.Properties.AccessibleDescription = resources.GetString("textEditGCPIDHeight.Properties.AccessibleDescription");
            this.textEditGCPIDHeight.Properties.AccessibleName = resources.GetString("textEditGCPIDHeight.Properties.AccessibleName");
            this.textEditGCPIDHeight.Properties.AutoHeight = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.AutoHeight")));
            this.textEditGCPIDHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.AutoComplete")));
            this.textEditGCPIDHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.BeepOnError")));
            this.textEditGCPIDHeight.Properties.Mask.EditMask = resources.GetString("textEditGCPIDHeight.Properties.Mask.EditMask");
            this.textEditGCPIDHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.IgnoreMaskBlank")));
            this.textEditGCPIDHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.MaskType")));
            this.textEditGCPIDHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.PlaceHolder")));
            this.textEditGCPIDHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.SaveLiteral")));
            this.textEditGCPIDHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.ShowPlaceHolders")));
            this.textEditGCPIDHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditGCPIDHeight.Properties.NullValuePrompt = resources.GetString("textEditGCPIDHeight.Properties.NullValuePrompt");
            this.textEditGCPIDHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditGCPIDHeight.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEditGCPRadius
            // 
            resources.ApplyResources(this.textEditGCPRadius, "textEditGCPRadius");
            this.textEditGCPRadius.Name = "textEditGCPRadius";
            this.textEditGCPRadius.Properties.AccessibleDescription = resources.GetString("textEditGCPRadius.Properties.AccessibleDescription");
            this.textEditGCPRadius.Properties.AccessibleName = resources.GetString("textEditGCPRadius.Properties.AccessibleName");
            this.textEditGCPRadius.Properties.AutoHeight = ((bool)(resources.GetObject("textEditGCPRadius.Properties.AutoHeight")));
            this.textEditGCPRadius.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditGCPRadius.Properties.Mask.AutoComplete")));
            this.textEditGCPRadius.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditGCPRadius.Properties.Mask.BeepOnError")));
            this.textEditGCPRadius.Properties.Mask.EditMask = resources.GetString("textEditGCPRadius.Properties.Mask.EditMask");
            this.textEditGCPRadius.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditGCPRadius.Properties.Mask.IgnoreMaskBlank")));
            this.textEditGCPRadius.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditGCPRadius.Properties.Mask.MaskType")));
            this.textEditGCPRadius.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditGCPRadius.Properties.Mask.PlaceHolder")));
            this.textEditGCPRadius.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditGCPRadius.Properties.Mask.SaveLiteral")));
            this.textEditGCPRadius.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditGCPRadius.Properties.Mask.ShowPlaceHolders")));
            this.textEditGCPRadius.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditGCPRadius.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditGCPRadius.Properties.NullValuePrompt = resources.GetString("textEditGCPRadius.Properties.NullValuePrompt");
            this.textEditGCPRadius.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditGCPRadius.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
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
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEditSnapRadius
            // 
            resources.ApplyResources(this.textEditSnapRadius, "textEditSnapRadius");
            this.textEditSnapRadius.Name = "textEditSnapRadius";
            this.textEditSnapRadius.Properties.AccessibleDescription = resources.GetString("textEditSnapRadius.Properties.AccessibleDescription");
            this.textEditSnapRadius.Properties.AccessibleName = resources.GetString("textEditSnapRadius.Properties.AccessibleName");
            this.textEditSnapRadius.Properties.AutoHeight = ((bool)(resources.GetObject("textEditSnapRadius.Properties.AutoHeight")));
            this.textEditSnapRadius.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEditSnapRadius.Properties.Mask.AutoComplete")));
            this.textEditSnapRadius.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEditSnapRadius.Properties.Mask.BeepOnError")));
            this.textEditSnapRadius.Properties.Mask.EditMask = resources.GetString("textEditSnapRadius.Properties.Mask.EditMask");
            this.textEditSnapRadius.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditSnapRadius.Properties.Mask.IgnoreMaskBlank")));
            this.textEditSnapRadius.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditSnapRadius.Properties.Mask.MaskType")));
            this.textEditSnapRadius.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEditSnapRadius.Properties.Mask.PlaceHolder")));
            this.textEditSnapRadius.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEditSnapRadius.Properties.Mask.SaveLiteral")));
            this.textEditSnapRadius.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEditSnapRadius.Properties.Mask.ShowPlaceHolders")));
            this.textEditSnapRadius.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEditSnapRadius.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEditSnapRadius.Properties.NullValuePrompt = resources.GetString("textEditSnapRadius.Properties.NullValuePrompt");
            this.textEditSnapRadius.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEditSnapRadius.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // colorThePnt
            // 
            resources.ApplyResources(this.colorThePnt, "colorThePnt");
            this.colorThePnt.Name = "colorThePnt";
            this.colorThePnt.Properties.AccessibleDescription = resources.GetString("colorThePnt.Properties.AccessibleDescription");
            this.colorThePnt.Properties.AccessibleName = resources.GetString("colorThePnt.Properties.AccessibleName");
            this.colorThePnt.Properties.AutoHeight = ((bool)(resources.GetObject("colorThePnt.Properties.AutoHeight")));
            this.colorThePnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorThePnt.Properties.Buttons"))))});
            this.colorThePnt.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorThePnt.Properties.Mask.AutoComplete")));
            this.colorThePnt.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorThePnt.Properties.Mask.BeepOnError")));
            this.colorThePnt.Properties.Mask.EditMask = resources.GetString("colorThePnt.Properties.Mask.EditMask");
            this.colorThePnt.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorThePnt.Properties.Mask.IgnoreMaskBlank")));
            this.colorThePnt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorThePnt.Properties.Mask.MaskType")));
            this.colorThePnt.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorThePnt.Properties.Mask.PlaceHolder")));
            this.colorThePnt.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorThePnt.Properties.Mask.SaveLiteral")));
            this.colorThePnt.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorThePnt.Properties.Mask.ShowPlaceHolders")));
            this.colorThePnt.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorThePnt.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorThePnt.Properties.NullValuePrompt = resources.GetString("colorThePnt.Properties.NullValuePrompt");
            this.colorThePnt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorThePnt.Properties.NullValuePromptShowForEmptyValue")));
            this.colorThePnt.SelectColorNumber = 0;
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // spinEdit_MatchScope
            // 
            resources.ApplyResources(this.spinEdit_MatchScope, "spinEdit_MatchScope");
            this.spinEdit_MatchScope.Name = "spinEdit_MatchScope";
            this.spinEdit_MatchScope.Properties.AccessibleDescription = resources.GetString("spinEdit_MatchScope.Properties.AccessibleDescription");
            this.spinEdit_MatchScope.Properties.AccessibleName = resources.GetString("spinEdit_MatchScope.Properties.AccessibleName");
            this.spinEdit_MatchScope.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_MatchScope.Properties.Appearance.GradientMode")));
            this.spinEdit_MatchScope.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_MatchScope.Properties.Appearance.Image")));
            this.spinEdit_MatchScope.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_MatchScope.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_MatchScope.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.AutoHeight")));
            resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
            this.spinEdit_MatchScope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons"))), resources.GetString("spinEdit_MatchScope.Properties.Buttons1"), ((int)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("spinEdit_MatchScope.Properties.Buttons8"), resources.GetObject("spinEdit_MatchScope.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons10"))), ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Buttons11"))))});
            this.spinEdit_MatchScope.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.AutoComplete")));
            this.spinEdit_MatchScope.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.BeepOnError")));
            this.spinEdit_MatchScope.Properties.Mask.EditMask = resources.GetString("spinEdit_MatchScope.Properties.Mask.EditMask");
            this.spinEdit_MatchScope.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_MatchScope.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.MaskType")));
            this.spinEdit_MatchScope.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.PlaceHolder")));
            this.spinEdit_MatchScope.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.SaveLiteral")));
            this.spinEdit_MatchScope.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_MatchScope.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_MatchScope.Properties.NullValuePrompt = resources.GetString("spinEdit_MatchScope.Properties.NullValuePrompt");
            this.spinEdit_MatchScope.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_MatchScope.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // VectorViewOptionForm
            // 
            this.AcceptButton = this.simpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.Controls.Add(this.spinEdit_MatchScope);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textEditSnapRadius);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.colorGCPID);
            this.Controls.Add(this.colorThePnt);
            this.Controls.Add(this.colorRealPnt);
            this.Controls.Add(this.textEditGCPIDHeight);
            this.Controls.Add(this.textEditGCPRadius);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VectorViewOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGCPID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRealPnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGCPIDHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGCPRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSnapRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorThePnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_MatchScope.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorGCPID;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorRealPnt;
        private DevExpress.XtraEditors.TextEdit textEditGCPIDHeight;
        private DevExpress.XtraEditors.TextEdit textEditGCPRadius;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditSnapRadius;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorThePnt;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SpinEdit spinEdit_MatchScope;
    }
}
