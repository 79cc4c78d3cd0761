namespace RalteTec.MapEditor
{
    partial class ModifyRegInfo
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

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyRegInfo));
            this.spinEdit_Transparent = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PenWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PatternAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_PatternSize = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_FillMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_EndColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_FillColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_FillMode = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PatternSize = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PatternAngle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Transparent = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PatternColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Pattern = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_PenWidth = new DevExpress.XtraEditors.CheckEdit();
            this.symbolSelectButton_Pattern = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.colorSelectComboBox_FillColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_PatternColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_EndColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Transparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PatternAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PatternSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FillMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EndColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Transparent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_Pattern.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_FillColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_PatternColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_EndColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit_Transparent
            // 
            resources.ApplyResources(this.spinEdit_Transparent, "spinEdit_Transparent");
            this.spinEdit_Transparent.Name = "spinEdit_Transparent";
            this.spinEdit_Transparent.Properties.AccessibleDescription = resources.GetString("spinEdit_Transparent.Properties.AccessibleDescription");
            this.spinEdit_Transparent.Properties.AccessibleName = resources.GetString("spinEdit_Transparent.Properties.AccessibleName");
            this.spinEdit_Transparent.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Transparent.Properties.Appearance.GradientMode")));
            this.spinEdit_Transparent.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Transparent.Properties.Appearance.Image")));
            this.spinEdit_Transparent.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Transparent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Transparent.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.AutoHeight")));
            this.spinEdit_Transparent.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Transparent.Properties.Mask.AutoComplete")));
            this.spinEdit_Transparent.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.Mask.BeepOnError")));
            this.spinEdit_Transparent.Properties.Mask.EditMask = resources.GetString("spinEdit_Transparent.Properties.Mask.EditMask");
            this.spinEdit_Transparent.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Transparent.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Transparent.Properties.Mask.MaskType")));
            this.spinEdit_Transparent.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Transparent.Properties.Mask.PlaceHolder")));
            this.spinEdit_Transparent.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.Mask.SaveLiteral")));
            this.spinEdit_Transparent.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Transparent.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Transparent.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_Transparent.Properties.NullValuePrompt = resources.GetString("spinEdit_Transparent.Properties.NullValuePrompt");
            this.spinEdit_Transparent.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Transparent.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_PenWidth
            // 
            resources.ApplyResources(this.spinEdit_PenWidth, "spinEdit_PenWidth");
            this.spinEdit_PenWidth.Name = "spinEdit_PenWidth";
            this.spinEdit_PenWidth.Properties.AccessibleDescription = resources.GetString("spinEdit_PenWidth.Properties.AccessibleDescription");
            this.spinEdit_PenWidth.Properties.AccessibleName = resources.GetString("spinEdit_PenWidth.Properties.AccessibleName");
            this.spinEdit_PenWidth.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_PenWidth.Properties.Appearance.GradientMode")));
            this.spinEdit_PenWidth.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_PenWidth.Properties.Appearance.Image")));
            this.spinEdit_PenWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PenWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PenWidth.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.AutoHeight")));
            this.spinEdit_PenWidth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.AutoComplete")));
            this.spinEdit_PenWidth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.BeepOnError")));
            this.spinEdit_PenWidth.Properties.Mask.EditMask = resources.GetString("spinEdit_PenWidth.Properties.Mask.EditMask");
            this.spinEdit_PenWidth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_PenWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.MaskType")));
            this.spinEdit_PenWidth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.PlaceHolder")));
            this.spinEdit_PenWidth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.SaveLiteral")));
            this.spinEdit_PenWidth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_PenWidth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_PenWidth.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_PenWidth.Properties.NullValuePrompt = resources.GetString("spinEdit_PenWidth.Properties.NullValuePrompt");
            this.spinEdit_PenWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_PenWidth.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_PatternAngle
            // 
            resources.ApplyResources(this.spinEdit_PatternAngle, "spinEdit_PatternAngle");
            this.spinEdit_PatternAngle.Name = "spinEdit_PatternAngle";
            this.spinEdit_PatternAngle.Properties.AccessibleDescription = resources.GetString("spinEdit_PatternAngle.Properties.AccessibleDescription");
            this.spinEdit_PatternAngle.Properties.AccessibleName = resources.GetString("spinEdit_PatternAngle.Properties.AccessibleName");
            this.spinEdit_PatternAngle.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_PatternAngle.Properties.Appearance.GradientMode")));
            this.spinEdit_PatternAngle.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_PatternAngle.Properties.Appearance.Image")));
            this.spinEdit_PatternAngle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PatternAngle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PatternAngle.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.AutoHeight")));
            this.spinEdit_PatternAngle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.AutoComplete")));
            this.spinEdit_PatternAngle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.BeepOnError")));
            this.spinEdit_PatternAngle.Properties.Mask.EditMask = resources.GetString("spinEdit_PatternAngle.Properties.Mask.EditMask");
            this.spinEdit_PatternAngle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_PatternAngle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.MaskType")));
            this.spinEdit_PatternAngle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.PlaceHolder")));
            this.spinEdit_PatternAngle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.SaveLiteral")));
            this.spinEdit_PatternAngle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_PatternAngle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_PatternAngle.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_PatternAngle.Properties.NullValuePrompt = resources.GetString("spinEdit_PatternAngle.Properties.NullValuePrompt");
            this.spinEdit_PatternAngle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_PatternAngle.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_PatternSize
            // 
            resources.ApplyResources(this.spinEdit_PatternSize, "spinEdit_PatternSize");
            this.spinEdit_PatternSize.Name = "spinEdit_PatternSize";
            this.spinEdit_PatternSize.Properties.AccessibleDescription = resources.GetString("spinEdit_PatternSize.Properties.AccessibleDescription");
            this.spinEdit_PatternSize.Properties.AccessibleName = resources.GetString("spinEdit_PatternSize.Properties.AccessibleName");
            this.spinEdit_PatternSize.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_PatternSize.Properties.Appearance.GradientMode")));
            this.spinEdit_PatternSize.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_PatternSize.Properties.Appearance.Image")));
            this.spinEdit_PatternSize.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PatternSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PatternSize.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.AutoHeight")));
            this.spinEdit_PatternSize.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.AutoComplete")));
            this.spinEdit_PatternSize.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.BeepOnError")));
            this.spinEdit_PatternSize.Properties.Mask.EditMask = resources.GetString("spinEdit_PatternSize.Properties.Mask.EditMask");
            this.spinEdit_PatternSize.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_PatternSize.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.MaskType")));
            this.spinEdit_PatternSize.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.PlaceHolder")));
            this.spinEdit_PatternSize.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.SaveLiteral")));
            this.spinEdit_PatternSize.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_PatternSize.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_PatternSize.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_PatternSize.Properties.NullValuePrompt = resources.GetString("spinEdit_PatternSize.Properties.NullValuePrompt");
            this.spinEdit_PatternSize.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_PatternSize.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // comboBoxEdit_FillMode
            // 
            resources.ApplyResources(this.comboBoxEdit_FillMode, "comboBoxEdit_FillMode");
            this.comboBoxEdit_FillMode.Name = "comboBoxEdit_FillMode";
            this.comboBoxEdit_FillMode.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_FillMode.Properties.AccessibleDescription");
            this.comboBoxEdit_FillMode.Properties.AccessibleName = resources.GetString("comboBoxEdit_FillMode.Properties.AccessibleName");
            this.comboBoxEdit_FillMode.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_FillMode.Properties.AutoHeight")));
            this.comboBoxEdit_FillMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FillMode.Properties.Buttons"))))});
            this.comboBoxEdit_FillMode.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_FillMode.Properties.NullValuePrompt");
            this.comboBoxEdit_FillMode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_FillMode.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_FillMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // checkEdit_EndColor
            // 
            resources.ApplyResources(this.checkEdit_EndColor, "checkEdit_EndColor");
            this.checkEdit_EndColor.Name = "checkEdit_EndColor";
            this.checkEdit_EndColor.Properties.AccessibleDescription = resources.GetString("checkEdit_EndColor.Properties.AccessibleDescription");
            this.checkEdit_EndColor.Properties.AccessibleName = resources.GetString("checkEdit_EndColor.Properties.AccessibleName");
            this.checkEdit_EndColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_EndColor.Properties.AutoHeight")));
            this.checkEdit_EndColor.Properties.AutoWidth = true;
            this.checkEdit_EndColor.Properties.Caption = resources.GetString("checkEdit_EndColor.Properties.Caption");
            this.checkEdit_EndColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_EndColor.Properties.DisplayValueChecked");
            this.checkEdit_EndColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_EndColor.Properties.DisplayValueGrayed");
            this.checkEdit_EndColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_EndColor.Properties.DisplayValueUnchecked");
            this.checkEdit_EndColor.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_FillColor
            // 
            resources.ApplyResources(this.checkEdit_FillColor, "checkEdit_FillColor");
            this.checkEdit_FillColor.Name = "checkEdit_FillColor";
            this.checkEdit_FillColor.Properties.AccessibleDescription = resources.GetString("checkEdit_FillColor.Properties.AccessibleDescription");
            this.checkEdit_FillColor.Properties.AccessibleName = resources.GetString("checkEdit_FillColor.Properties.AccessibleName");
            this.checkEdit_FillColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_FillColor.Properties.AutoHeight")));
            this.checkEdit_FillColor.Properties.AutoWidth = true;
            this.checkEdit_FillColor.Properties.Caption = resources.GetString("checkEdit_FillColor.Properties.Caption");
            this.checkEdit_FillColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_FillColor.Properties.DisplayValueChecked");
            this.checkEdit_FillColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_FillColor.Properties.DisplayValueGrayed");
            this.checkEdit_FillColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_FillColor.Properties.DisplayValueUnchecked");
            this.checkEdit_FillColor.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_FillMode
            // 
            resources.ApplyResources(this.checkEdit_FillMode, "checkEdit_FillMode");
            this.checkEdit_FillMode.Name = "checkEdit_FillMode";
            this.checkEdit_FillMode.Properties.AccessibleDescription = resources.GetString("checkEdit_FillMode.Properties.AccessibleDescription");
            this.checkEdit_FillMode.Properties.AccessibleName = resources.GetString("checkEdit_FillMode.Properties.AccessibleName");
            this.checkEdit_FillMode.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_FillMode.Properties.AutoHeight")));
            this.checkEdit_FillMode.Properties.AutoWidth = true;
            this.checkEdit_FillMode.Properties.Caption = resources.GetString("checkEdit_FillMode.Properties.Caption");
            this.checkEdit_FillMode.Properties.DisplayValueChecked = resources.GetString("checkEdit_FillMode.Properties.DisplayValueChecked");
            this.checkEdit_FillMode.Properties.DisplayValueGrayed = resources.GetString("checkEdit_FillMode.Properties.DisplayValueGrayed");
            this.checkEdit_FillMode.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_FillMode.Properties.DisplayValueUnchecked");
            this.checkEdit_FillMode.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_PatternSize
            // 
            resources.ApplyResources(this.checkEdit_PatternSize, "checkEdit_PatternSize");
            this.checkEdit_PatternSize.Name = "checkEdit_PatternSize";
            this.checkEdit_PatternSize.Properties.AccessibleDescription = resources.GetString("checkEdit_PatternSize.Properties.AccessibleDescription");
            this.checkEdit_PatternSize.Properties.AccessibleName = resources.GetString("checkEdit_PatternSize.Properties.AccessibleName");
            this.checkEdit_PatternSize.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PatternSize.Properties.AutoHeight")));
            this.checkEdit_PatternSize.Properties.AutoWidth = true;
            this.checkEdit_PatternSize.Properties.Caption = resources.GetString("checkEdit_PatternSize.Properties.Caption");
            this.checkEdit_PatternSize.Properties.DisplayValueChecked = resources.GetString("checkEdit_PatternSize.Properties.DisplayValueChecked");
            this.checkEdit_PatternSize.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PatternSize.Properties.DisplayValueGrayed");
            this.checkEdit_PatternSize.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PatternSize.Properties.DisplayValueUnchecked");
            this.checkEdit_PatternSize.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_PatternAngle
            // 
            resources.ApplyResources(this.checkEdit_PatternAngle, "checkEdit_PatternAngle");
            this.checkEdit_PatternAngle.Name = "checkEdit_PatternAngle";
            this.checkEdit_PatternAngle.Properties.AccessibleDescription = resources.GetString("checkEdit_PatternAngle.Properties.AccessibleDescription");
            this.checkEdit_PatternAngle.Properties.AccessibleName = resources.GetString("checkEdit_PatternAngle.Properties.AccessibleName");
            this.checkEdit_PatternAngle.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PatternAngle.Properties.AutoHeight")));
            this.checkEdit_PatternAngle.Properties.AutoWidth = true;
            this.checkEdit_PatternAngle.Properties.Caption = resources.GetString("checkEdit_PatternAngle.Properties.Caption");
            this.checkEdit_PatternAngle.Properties.DisplayValueChecked = resources.GetString("checkEdit_PatternAngle.Properties.DisplayValueChecked");
            this.checkEdit_PatternAngle.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PatternAngle.Properties.DisplayValueGrayed");
            this.checkEdit_PatternAngle.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PatternAngle.Properties.DisplayValueUnchecked");
            this.checkEdit_PatternAngle.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_Transparent
            // 
            resources.ApplyResources(this.checkEdit_Transparent, "checkEdit_Transparent");
            this.checkEdit_Transparent.Name = "checkEdit_Transparent";
            this.checkEdit_Transparent.Properties.AccessibleDescription = resources.GetString("checkEdit_Transparent.Properties.AccessibleDescription");
            this.checkEdit_Transparent.Properties.AccessibleName = resources.GetString("checkEdit_Transparent.Properties.AccessibleName");
            this.checkEdit_Transparent.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Transparent.Properties.AutoHeight")));
            this.checkEdit_Transparent.Properties.AutoWidth = true;
            this.checkEdit_Transparent.Properties.Caption = resources.GetString("checkEdit_Transparent.Properties.Caption");
            this.checkEdit_Transparent.Properties.DisplayValueChecked = resources.GetString("checkEdit_Transparent.Properties.DisplayValueChecked");
            this.checkEdit_Transparent.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Transparent.Properties.DisplayValueGrayed");
            this.checkEdit_Transparent.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Transparent.Properties.DisplayValueUnchecked");
            this.checkEdit_Transparent.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_PatternColor
            // 
            resources.ApplyResources(this.checkEdit_PatternColor, "checkEdit_PatternColor");
            this.checkEdit_PatternColor.Name = "checkEdit_PatternColor";
            this.checkEdit_PatternColor.Properties.AccessibleDescription = resources.GetString("checkEdit_PatternColor.Properties.AccessibleDescription");
            this.checkEdit_PatternColor.Properties.AccessibleName = resources.GetString("checkEdit_PatternColor.Properties.AccessibleName");
            this.checkEdit_PatternColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PatternColor.Properties.AutoHeight")));
            this.checkEdit_PatternColor.Properties.AutoWidth = true;
            this.checkEdit_PatternColor.Properties.Caption = resources.GetString("checkEdit_PatternColor.Properties.Caption");
            this.checkEdit_PatternColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_PatternColor.Properties.DisplayValueChecked");
            this.checkEdit_PatternColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PatternColor.Properties.DisplayValueGrayed");
            this.checkEdit_PatternColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PatternColor.Properties.DisplayValueUnchecked");
            this.checkEdit_PatternColor.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_Pattern
            // 
            resources.ApplyResources(this.checkEdit_Pattern, "checkEdit_Pattern");
            this.checkEdit_Pattern.Name = "checkEdit_Pattern";
            this.checkEdit_Pattern.Properties.AccessibleDescription = resources.GetString("checkEdit_Pattern.Properties.AccessibleDescription");
            this.checkEdit_Pattern.Properties.AccessibleName = resources.GetString("checkEdit_Pattern.Properties.AccessibleName");
            this.checkEdit_Pattern.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Pattern.Properties.AutoHeight")));
            this.checkEdit_Pattern.Properties.AutoWidth = true;
            this.checkEdit_Pattern.Properties.Caption = resources.GetString("checkEdit_Pattern.Properties.Caption");
            this.checkEdit_Pattern.Properties.DisplayValueChecked = resources.GetString("checkEdit_Pattern.Properties.DisplayValueChecked");
            this.checkEdit_Pattern.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Pattern.Properties.DisplayValueGrayed");
            this.checkEdit_Pattern.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Pattern.Properties.DisplayValueUnchecked");
            this.checkEdit_Pattern.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // checkEdit_PenWidth
            // 
            resources.ApplyResources(this.checkEdit_PenWidth, "checkEdit_PenWidth");
            this.checkEdit_PenWidth.Name = "checkEdit_PenWidth";
            this.checkEdit_PenWidth.Properties.AccessibleDescription = resources.GetString("checkEdit_PenWidth.Properties.AccessibleDescription");
            this.checkEdit_PenWidth.Properties.AccessibleName = resources.GetString("checkEdit_PenWidth.Properties.AccessibleName");
            this.checkEdit_PenWidth.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_PenWidth.Properties.AutoHeight")));
            this.checkEdit_PenWidth.Properties.AutoWidth = true;
            this.checkEdit_PenWidth.Properties.Caption = resources.GetString("checkEdit_PenWidth.Properties.Caption");
            this.checkEdit_PenWidth.Properties.DisplayValueChecked = resources.GetString("checkEdit_PenWidth.Properties.DisplayValueChecked");
            this.checkEdit_PenWidth.Properties.DisplayValueGrayed = resources.GetString("checkEdit_PenWidth.Properties.DisplayValueGrayed");
            this.checkEdit_PenWidth.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_PenWidth.Properties.DisplayValueUnchecked");
            this.checkEdit_PenWidth.CheckedChanged += new System.EventHandler(this.regCheckEdit_CheckedChanged);
            // 
            // symbolSelectButton_Pattern
            // 
            resources.ApplyResources(this.symbolSelectButton_Pattern, "symbolSelectButton_Pattern");
            this.symbolSelectButton_Pattern.Name = "symbolSelectButton_Pattern";
            this.symbolSelectButton_Pattern.Properties.AccessibleDescription = resources.GetString("symbolSelectButton_Pattern.Properties.AccessibleDescription");
            this.symbolSelectButton_Pattern.Properties.AccessibleName = resources.GetString("symbolSelectButton_Pattern.Properties.AccessibleName");
            this.symbolSelectButton_Pattern.Properties.AutoHeight = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.AutoHeight")));
            this.symbolSelectButton_Pattern.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolSelectButton_Pattern.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.AutoComplete")));
            this.symbolSelectButton_Pattern.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.BeepOnError")));
            this.symbolSelectButton_Pattern.Properties.Mask.EditMask = resources.GetString("symbolSelectButton_Pattern.Properties.Mask.EditMask");
            this.symbolSelectButton_Pattern.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.IgnoreMaskBlank")));
            this.symbolSelectButton_Pattern.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.MaskType")));
            this.symbolSelectButton_Pattern.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.PlaceHolder")));
            this.symbolSelectButton_Pattern.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.SaveLiteral")));
            this.symbolSelectButton_Pattern.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.ShowPlaceHolders")));
            this.symbolSelectButton_Pattern.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.Mask.UseMaskAsDisplayFormat")));
            this.symbolSelectButton_Pattern.Properties.NullValuePrompt = resources.GetString("symbolSelectButton_Pattern.Properties.NullValuePrompt");
            this.symbolSelectButton_Pattern.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("symbolSelectButton_Pattern.Properties.NullValuePromptShowForEmptyValue")));
            this.symbolSelectButton_Pattern.SelectSymbolNumber = -1;
            this.symbolSelectButton_Pattern.SelectSymbolSubNumber = -1;
            // 
            // colorSelectComboBox_FillColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_FillColor, "colorSelectComboBox_FillColor");
            this.colorSelectComboBox_FillColor.Name = "colorSelectComboBox_FillColor";
            this.colorSelectComboBox_FillColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_FillColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_FillColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_FillColor.Properties.AccessibleName");
            this.colorSelectComboBox_FillColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.AutoHeight")));
            this.colorSelectComboBox_FillColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Buttons"))))});
            this.colorSelectComboBox_FillColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_FillColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_FillColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_FillColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_FillColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_FillColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_FillColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_FillColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_FillColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_FillColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_FillColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_FillColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_FillColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_FillColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_FillColor.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_PatternColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_PatternColor, "colorSelectComboBox_PatternColor");
            this.colorSelectComboBox_PatternColor.Name = "colorSelectComboBox_PatternColor";
            this.colorSelectComboBox_PatternColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_PatternColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_PatternColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_PatternColor.Properties.AccessibleName");
            this.colorSelectComboBox_PatternColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.AutoHeight")));
            this.colorSelectComboBox_PatternColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Buttons"))))});
            this.colorSelectComboBox_PatternColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_PatternColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_PatternColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_PatternColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_PatternColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_PatternColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_PatternColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_PatternColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_PatternColor.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_EndColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_EndColor, "colorSelectComboBox_EndColor");
            this.colorSelectComboBox_EndColor.Name = "colorSelectComboBox_EndColor";
            this.colorSelectComboBox_EndColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_EndColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_EndColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_EndColor.Properties.AccessibleName");
            this.colorSelectComboBox_EndColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.AutoHeight")));
            this.colorSelectComboBox_EndColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Buttons"))))});
            this.colorSelectComboBox_EndColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_EndColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_EndColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_EndColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_EndColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_EndColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_EndColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_EndColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_EndColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_EndColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_EndColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_EndColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_EndColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_EndColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_EndColor.SelectColorNumber = 0;
            // 
            // ModifyRegInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolSelectButton_Pattern);
            this.Controls.Add(this.checkEdit_EndColor);
            this.Controls.Add(this.spinEdit_PenWidth);
            this.Controls.Add(this.colorSelectComboBox_EndColor);
            this.Controls.Add(this.spinEdit_Transparent);
            this.Controls.Add(this.colorSelectComboBox_PatternColor);
            this.Controls.Add(this.comboBoxEdit_FillMode);
            this.Controls.Add(this.spinEdit_PatternAngle);
            this.Controls.Add(this.checkEdit_FillMode);
            this.Controls.Add(this.colorSelectComboBox_FillColor);
            this.Controls.Add(this.spinEdit_PatternSize);
            this.Controls.Add(this.checkEdit_Transparent);
            this.Controls.Add(this.checkEdit_FillColor);
            this.Controls.Add(this.checkEdit_PenWidth);
            this.Controls.Add(this.checkEdit_PatternSize);
            this.Controls.Add(this.checkEdit_Pattern);
            this.Controls.Add(this.checkEdit_PatternAngle);
            this.Controls.Add(this.checkEdit_PatternColor);
            this.DoubleBuffered = true;
            this.Name = "ModifyRegInfo";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Transparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PatternAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PatternSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FillMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EndColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FillMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Transparent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PatternColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Pattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_Pattern.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_FillColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_PatternColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_EndColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Desktop.UI.Controls.SymbolSelectButton symbolSelectButton_Pattern;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Transparent;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PenWidth;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PatternAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PatternSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FillMode;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_FillColor;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_PatternColor;
        private Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_EndColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EndColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FillColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FillMode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PatternSize;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PatternAngle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Transparent;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PatternColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Pattern;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PenWidth;
    }
}
