namespace RalteTec.MapEditor
{
    partial class ModifyLinInfo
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyLinInfo));
            this.checkEdit_Ovrpnt = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEdit_Ovrpnt = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.colorSelectComboBox_LinColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.symbolSelectButton_LinSignNo = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_LinSignNo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LinColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Width = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LinColor1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LinColor2 = new DevExpress.XtraEditors.CheckEdit();
            this.colorSelectComboBox_LinColor1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_LinColor2 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.checkEdit_VariableWidth1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_VariableWidth2 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_VariableWidth1 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_VariableWidth2 = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_LinCorner = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_LinAdjust = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_LinScaleY = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_LinHead = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_LinCorner = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LinHead = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_LinScaleY = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_LinGenerate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_LinGenerate = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LinScaleX = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_LinScaleX = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_LinAdjust = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ovrpnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Ovrpnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_LinSignNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinSignNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinCorner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinAdjust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinCorner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinHead.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinGenerate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinGenerate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinAdjust.Properties)).BeginInit();
            this.SuspendLayout();
            // checkEdit_Ovrpnt
            resources.ApplyResources(this.checkEdit_Ovrpnt, "checkEdit_Ovrpnt");
            this.checkEdit_Ovrpnt.Name = "checkEdit_Ovrpnt";
            this.checkEdit_Ovrpnt.Properties.AccessibleDescription = resources.GetString("checkEdit_Ovrpnt.Properties.AccessibleDescription");
            this.checkEdit_Ovrpnt.Properties.AccessibleName = resources.GetString("checkEdit_Ovrpnt.Properties.AccessibleName");
            this.checkEdit_Ovrpnt.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Ovrpnt.Properties.AutoHeight")));
            this.checkEdit_Ovrpnt.Properties.AutoWidth = true;
            this.checkEdit_Ovrpnt.Properties.Caption = resources.GetString("checkEdit_Ovrpnt.Properties.Caption");
            this.checkEdit_Ovrpnt.Properties.DisplayValueChecked = resources.GetString("checkEdit_Ovrpnt.Properties.DisplayValueChecked");
            this.checkEdit_Ovrpnt.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Ovrpnt.Properties.DisplayValueGrayed");
            this.checkEdit_Ovrpnt.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Ovrpnt.Properties.DisplayValueUnchecked");
            this.checkEdit_Ovrpnt.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // imageComboBoxEdit_Ovrpnt
            resources.ApplyResources(this.imageComboBoxEdit_Ovrpnt, "imageComboBoxEdit_Ovrpnt");
            this.imageComboBoxEdit_Ovrpnt.Name = "imageComboBoxEdit_Ovrpnt";
            this.imageComboBoxEdit_Ovrpnt.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Ovrpnt.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.AccessibleName");
            this.imageComboBoxEdit_Ovrpnt.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.AutoHeight")));
            this.imageComboBoxEdit_Ovrpnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Buttons"))))});
            this.imageComboBoxEdit_Ovrpnt.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Ovrpnt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.Items"), resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items5"))))});
            this.imageComboBoxEdit_Ovrpnt.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Ovrpnt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.NullValuePromptShowForEmptyValue")));
            // colorSelectComboBox_LinColor
            resources.ApplyResources(this.colorSelectComboBox_LinColor, "colorSelectComboBox_LinColor");
            this.colorSelectComboBox_LinColor.Name = "colorSelectComboBox_LinColor";
            this.colorSelectComboBox_LinColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_LinColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_LinColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_LinColor.Properties.AccessibleName");
            this.colorSelectComboBox_LinColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.AutoHeight")));
            this.colorSelectComboBox_LinColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Buttons"))))});
            this.colorSelectComboBox_LinColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_LinColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_LinColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_LinColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_LinColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_LinColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_LinColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_LinColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_LinColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_LinColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_LinColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_LinColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_LinColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_LinColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_LinColor.SelectColorNumber = 0;
            // symbolSelectButton_LinSignNo
            resources.ApplyResources(this.symbolSelectButton_LinSignNo, "symbolSelectButton_LinSignNo");
            this.symbolSelectButton_LinSignNo.Name = "symbolSelectButton_LinSignNo";
            this.symbolSelectButton_LinSignNo.Properties.AccessibleDescription = resources.GetString("symbolSelectButton_LinSignNo.Properties.AccessibleDescription");
            this.symbolSelectButton_LinSignNo.Properties.AccessibleName = resources.GetString("symbolSelectButton_LinSignNo.Properties.AccessibleName");
            this.symbolSelectButton_LinSignNo.Properties.AutoHeight = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.AutoHeight")));
            this.symbolSelectButton_LinSignNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolSelectButton_LinSignNo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.AutoComplete")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.BeepOnError")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.EditMask = resources.GetString("symbolSelectButton_LinSignNo.Properties.Mask.EditMask");
            this.symbolSelectButton_LinSignNo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.IgnoreMaskBlank")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.MaskType")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.PlaceHolder")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.SaveLiteral")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.ShowPlaceHolders")));
            this.symbolSelectButton_LinSignNo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.symbolSelectButton_LinSignNo.Properties.NullValuePrompt = resources.GetString("symbolSelectButton_LinSignNo.Properties.NullValuePrompt");
            this.symbolSelectButton_LinSignNo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("symbolSelectButton_LinSignNo.Properties.NullValuePromptShowForEmptyValue")));
            this.symbolSelectButton_LinSignNo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.symbolSelectButton_LinSignNo.SelectSymbolNumber = 1;
            this.symbolSelectButton_LinSignNo.SelectSymbolSubNumber = 0;
            // spinEdit_Width
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.AccessibleDescription = resources.GetString("spinEdit_Width.Properties.AccessibleDescription");
            this.spinEdit_Width.Properties.AccessibleName = resources.GetString("spinEdit_Width.Properties.AccessibleName");
            this.spinEdit_Width.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Width.Properties.Appearance.GradientMode")));
            this.spinEdit_Width.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Width.Properties.Appearance.Image")));
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Width.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Width.Properties.AutoHeight")));
            this.spinEdit_Width.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Width.Properties.Mask.AutoComplete")));
            this.spinEdit_Width.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Width.Properties.Mask.BeepOnError")));
            this.spinEdit_Width.Properties.Mask.EditMask = resources.GetString("spinEdit_Width.Properties.Mask.EditMask");
            this.spinEdit_Width.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Width.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Width.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Width.Properties.Mask.MaskType")));
            this.spinEdit_Width.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Width.Properties.Mask.PlaceHolder")));
            this.spinEdit_Width.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Width.Properties.Mask.SaveLiteral")));
            this.spinEdit_Width.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Width.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Width.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Width.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_Width.Properties.NullValuePrompt = resources.GetString("spinEdit_Width.Properties.NullValuePrompt");
            this.spinEdit_Width.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Width.Properties.NullValuePromptShowForEmptyValue")));
            // checkEdit_LinSignNo
            resources.ApplyResources(this.checkEdit_LinSignNo, "checkEdit_LinSignNo");
            this.checkEdit_LinSignNo.Name = "checkEdit_LinSignNo";
            this.checkEdit_LinSignNo.Properties.AccessibleDescription = resources.GetString("checkEdit_LinSignNo.Properties.AccessibleDescription");
            this.checkEdit_LinSignNo.Properties.AccessibleName = resources.GetString("checkEdit_LinSignNo.Properties.AccessibleName");
            this.checkEdit_LinSignNo.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinSignNo.Properties.AutoHeight")));
            this.checkEdit_LinSignNo.Properties.AutoWidth = true;
            this.checkEdit_LinSignNo.Properties.Caption = resources.GetString("checkEdit_LinSignNo.Properties.Caption");
            this.checkEdit_LinSignNo.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinSignNo.Properties.DisplayValueChecked");
            this.checkEdit_LinSignNo.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinSignNo.Properties.DisplayValueGrayed");
            this.checkEdit_LinSignNo.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinSignNo.Properties.DisplayValueUnchecked");
            this.checkEdit_LinSignNo.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_LinColor
            resources.ApplyResources(this.checkEdit_LinColor, "checkEdit_LinColor");
            this.checkEdit_LinColor.Name = "checkEdit_LinColor";
            this.checkEdit_LinColor.Properties.AccessibleDescription = resources.GetString("checkEdit_LinColor.Properties.AccessibleDescription");
            this.checkEdit_LinColor.Properties.AccessibleName = resources.GetString("checkEdit_LinColor.Properties.AccessibleName");
            this.checkEdit_LinColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinColor.Properties.AutoHeight")));
            this.checkEdit_LinColor.Properties.AutoWidth = true;
            this.checkEdit_LinColor.Properties.Caption = resources.GetString("checkEdit_LinColor.Properties.Caption");
            this.checkEdit_LinColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinColor.Properties.DisplayValueChecked");
            this.checkEdit_LinColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinColor.Properties.DisplayValueGrayed");
            this.checkEdit_LinColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinColor.Properties.DisplayValueUnchecked");
            this.checkEdit_LinColor.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_Width
            resources.ApplyResources(this.checkEdit_Width, "checkEdit_Width");
            this.checkEdit_Width.Name = "checkEdit_Width";
            this.checkEdit_Width.Properties.AccessibleDescription = resources.GetString("checkEdit_Width.Properties.AccessibleDescription");
            this.checkEdit_Width.Properties.AccessibleName = resources.GetString("checkEdit_Width.Properties.AccessibleName");
            this.checkEdit_Width.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Width.Properties.AutoHeight")));
            this.checkEdit_Width.Properties.AutoWidth = true;
            this.checkEdit_Width.Properties.Caption = resources.GetString("checkEdit_Width.Properties.Caption");
            this.checkEdit_Width.Properties.DisplayValueChecked = resources.GetString("checkEdit_Width.Properties.DisplayValueChecked");
            this.checkEdit_Width.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Width.Properties.DisplayValueGrayed");
            this.checkEdit_Width.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Width.Properties.DisplayValueUnchecked");
            this.checkEdit_Width.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_LinColor1
            resources.ApplyResources(this.checkEdit_LinColor1, "checkEdit_LinColor1");
            this.checkEdit_LinColor1.Name = "checkEdit_LinColor1";
            this.checkEdit_LinColor1.Properties.AccessibleDescription = resources.GetString("checkEdit_LinColor1.Properties.AccessibleDescription");
            this.checkEdit_LinColor1.Properties.AccessibleName = resources.GetString("checkEdit_LinColor1.Properties.AccessibleName");
            this.checkEdit_LinColor1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinColor1.Properties.AutoHeight")));
            this.checkEdit_LinColor1.Properties.AutoWidth = true;
            this.checkEdit_LinColor1.Properties.Caption = resources.GetString("checkEdit_LinColor1.Properties.Caption");
            this.checkEdit_LinColor1.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinColor1.Properties.DisplayValueChecked");
            this.checkEdit_LinColor1.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinColor1.Properties.DisplayValueGrayed");
            this.checkEdit_LinColor1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinColor1.Properties.DisplayValueUnchecked");
            this.checkEdit_LinColor1.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_LinColor2
            resources.ApplyResources(this.checkEdit_LinColor2, "checkEdit_LinColor2");
            this.checkEdit_LinColor2.Name = "checkEdit_LinColor2";
            this.checkEdit_LinColor2.Properties.AccessibleDescription = resources.GetString("checkEdit_LinColor2.Properties.AccessibleDescription");
            this.checkEdit_LinColor2.Properties.AccessibleName = resources.GetString("checkEdit_LinColor2.Properties.AccessibleName");
            this.checkEdit_LinColor2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinColor2.Properties.AutoHeight")));
            this.checkEdit_LinColor2.Properties.AutoWidth = true;
            this.checkEdit_LinColor2.Properties.Caption = resources.GetString("checkEdit_LinColor2.Properties.Caption");
            this.checkEdit_LinColor2.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinColor2.Properties.DisplayValueChecked");
            this.checkEdit_LinColor2.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinColor2.Properties.DisplayValueGrayed");
            this.checkEdit_LinColor2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinColor2.Properties.DisplayValueUnchecked");
            this.checkEdit_LinColor2.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // colorSelectComboBox_LinColor1
            resources.ApplyResources(this.colorSelectComboBox_LinColor1, "colorSelectComboBox_LinColor1");
            this.colorSelectComboBox_LinColor1.Name = "colorSelectComboBox_LinColor1";
            this.colorSelectComboBox_LinColor1.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_LinColor1.Properties.AccessibleDescription");
            this.colorSelectComboBox_LinColor1.Properties.AccessibleName = resources.GetString("colorSelectComboBox_LinColor1.Properties.AccessibleName");
            this.colorSelectComboBox_LinColor1.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.AutoHeight")));
            this.colorSelectComboBox_LinColor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Buttons"))))});
            this.colorSelectComboBox_LinColor1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_LinColor1.Properties.Mask.EditMask");
            this.colorSelectComboBox_LinColor1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.MaskType")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_LinColor1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_LinColor1.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_LinColor1.Properties.NullValuePrompt");
            this.colorSelectComboBox_LinColor1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_LinColor1.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_LinColor1.SelectColorNumber = 0;
            // colorSelectComboBox_LinColor2
            resources.ApplyResources(this.colorSelectComboBox_LinColor2, "colorSelectComboBox_LinColor2");
            this.colorSelectComboBox_LinColor2.Name = "colorSelectComboBox_LinColor2";
            this.colorSelectComboBox_LinColor2.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_LinColor2.Properties.AccessibleDescription");
            this.colorSelectComboBox_LinColor2.Properties.AccessibleName = resources.GetString("colorSelectComboBox_LinColor2.Properties.AccessibleName");
            this.colorSelectComboBox_LinColor2.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.AutoHeight")));
            this.colorSelectComboBox_LinColor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Buttons"))))});
            this.colorSelectComboBox_LinColor2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_LinColor2.Properties.Mask.EditMask");
            this.colorSelectComboBox_LinColor2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.MaskType")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_LinColor2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_LinColor2.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_LinColor2.Properties.NullValuePrompt");
            this.colorSelectComboBox_LinColor2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_LinColor2.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_LinColor2.SelectColorNumber = 0;
            // checkEdit_VariableWidth1
            resources.ApplyResources(this.checkEdit_VariableWidth1, "checkEdit_VariableWidth1");
            this.checkEdit_VariableWidth1.Name = "checkEdit_VariableWidth1";
            this.checkEdit_VariableWidth1.Properties.AccessibleDescription = resources.GetString("checkEdit_VariableWidth1.Properties.AccessibleDescription");
            this.checkEdit_VariableWidth1.Properties.AccessibleName = resources.GetString("checkEdit_VariableWidth1.Properties.AccessibleName");
            this.checkEdit_VariableWidth1.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_VariableWidth1.Properties.AutoHeight")));
            this.checkEdit_VariableWidth1.Properties.AutoWidth = true;
            this.checkEdit_VariableWidth1.Properties.Caption = resources.GetString("checkEdit_VariableWidth1.Properties.Caption");
            this.checkEdit_VariableWidth1.Properties.DisplayValueChecked = resources.GetString("checkEdit_VariableWidth1.Properties.DisplayValueChecked");
            this.checkEdit_VariableWidth1.Properties.DisplayValueGrayed = resources.GetString("checkEdit_VariableWidth1.Properties.DisplayValueGrayed");
            this.checkEdit_VariableWidth1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_VariableWidth1.Properties.DisplayValueUnchecked");
            this.checkEdit_VariableWidth1.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_VariableWidth2
            resources.ApplyResources(this.checkEdit_VariableWidth2, "checkEdit_VariableWidth2");
            this.checkEdit_VariableWidth2.Name = "checkEdit_VariableWidth2";
            this.checkEdit_VariableWidth2.Properties.AccessibleDescription = resources.GetString("checkEdit_VariableWidth2.Properties.AccessibleDescription");
            this.checkEdit_VariableWidth2.Properties.AccessibleName = resources.GetString("checkEdit_VariableWidth2.Properties.AccessibleName");
            this.checkEdit_VariableWidth2.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_VariableWidth2.Properties.AutoHeight")));
            this.checkEdit_VariableWidth2.Properties.AutoWidth = true;
            this.checkEdit_VariableWidth2.Properties.Caption = resources.GetString("checkEdit_VariableWidth2.Properties.Caption");
            this.checkEdit_VariableWidth2.Properties.DisplayValueChecked = resources.GetString("checkEdit_VariableWidth2.Properties.DisplayValueChecked");
            this.checkEdit_VariableWidth2.Properties.DisplayValueGrayed = resources.GetString("checkEdit_VariableWidth2.Properties.DisplayValueGrayed");
            this.checkEdit_VariableWidth2.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_VariableWidth2.Properties.DisplayValueUnchecked");
            this.checkEdit_VariableWidth2.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // spinEdit_VariableWidth1
            resources.ApplyResources(this.spinEdit_VariableWidth1, "spinEdit_VariableWidth1");
            this.spinEdit_VariableWidth1.CausesValidation = false;
            this.spinEdit_VariableWidth1.Name = "spinEdit_VariableWidth1";
            this.spinEdit_VariableWidth1.Properties.AccessibleDescription = resources.GetString("spinEdit_VariableWidth1.Properties.AccessibleDescription");
            this.spinEdit_VariableWidth1.Properties.AccessibleName = resources.GetString("spinEdit_VariableWidth1.Properties.AccessibleName");
            this.spinEdit_VariableWidth1.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_VariableWidth1.Properties.Appearance.GradientMode")));
            this.spinEdit_VariableWidth1.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_VariableWidth1.Properties.Appearance.Image")));
            this.spinEdit_VariableWidth1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariableWidth1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariableWidth1.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.AutoHeight")));
            this.spinEdit_VariableWidth1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.AutoComplete")));
            this.spinEdit_VariableWidth1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.BeepOnError")));
            this.spinEdit_VariableWidth1.Properties.Mask.EditMask = resources.GetString("spinEdit_VariableWidth1.Properties.Mask.EditMask");
            this.spinEdit_VariableWidth1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_VariableWidth1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.MaskType")));
            this.spinEdit_VariableWidth1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.PlaceHolder")));
            this.spinEdit_VariableWidth1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.SaveLiteral")));
            this.spinEdit_VariableWidth1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_VariableWidth1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_VariableWidth1.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_VariableWidth1.Properties.NullValuePrompt = resources.GetString("spinEdit_VariableWidth1.Properties.NullValuePrompt");
            this.spinEdit_VariableWidth1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_VariableWidth1.Properties.NullValuePromptShowForEmptyValue")));
            // spinEdit_VariableWidth2
            resources.ApplyResources(this.spinEdit_VariableWidth2, "spinEdit_VariableWidth2");
            this.spinEdit_VariableWidth2.Name = "spinEdit_VariableWidth2";
            this.spinEdit_VariableWidth2.Properties.AccessibleDescription = resources.GetString("spinEdit_VariableWidth2.Properties.AccessibleDescription");
            this.spinEdit_VariableWidth2.Properties.AccessibleName = resources.GetString("spinEdit_VariableWidth2.Properties.AccessibleName");
            this.spinEdit_VariableWidth2.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_VariableWidth2.Properties.Appearance.GradientMode")));
            this.spinEdit_VariableWidth2.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_VariableWidth2.Properties.Appearance.Image")));
            this.spinEdit_VariableWidth2.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariableWidth2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariableWidth2.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.AutoHeight")));
            this.spinEdit_VariableWidth2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.AutoComplete")));
            this.spinEdit_VariableWidth2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.BeepOnError")));
            this.spinEdit_VariableWidth2.Properties.Mask.EditMask = resources.GetString("spinEdit_VariableWidth2.Properties.Mask.EditMask");
            this.spinEdit_VariableWidth2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_VariableWidth2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.MaskType")));
            this.spinEdit_VariableWidth2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.PlaceHolder")));
            this.spinEdit_VariableWidth2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.SaveLiteral")));
            this.spinEdit_VariableWidth2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_VariableWidth2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_VariableWidth2.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_VariableWidth2.Properties.NullValuePrompt = resources.GetString("spinEdit_VariableWidth2.Properties.NullValuePrompt");
            this.spinEdit_VariableWidth2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_VariableWidth2.Properties.NullValuePromptShowForEmptyValue")));
            // comboBoxEdit_LinCorner
            resources.ApplyResources(this.comboBoxEdit_LinCorner, "comboBoxEdit_LinCorner");
            this.comboBoxEdit_LinCorner.Name = "comboBoxEdit_LinCorner";
            this.comboBoxEdit_LinCorner.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_LinCorner.Properties.AccessibleDescription");
            this.comboBoxEdit_LinCorner.Properties.AccessibleName = resources.GetString("comboBoxEdit_LinCorner.Properties.AccessibleName");
            this.comboBoxEdit_LinCorner.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_LinCorner.Properties.AutoHeight")));
            this.comboBoxEdit_LinCorner.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LinCorner.Properties.Buttons"))))});
            this.comboBoxEdit_LinCorner.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_LinCorner.Properties.NullValuePrompt");
            this.comboBoxEdit_LinCorner.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_LinCorner.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_LinCorner.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // comboBoxEdit_LinAdjust
            resources.ApplyResources(this.comboBoxEdit_LinAdjust, "comboBoxEdit_LinAdjust");
            this.comboBoxEdit_LinAdjust.Name = "comboBoxEdit_LinAdjust";
            this.comboBoxEdit_LinAdjust.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_LinAdjust.Properties.AccessibleDescription");
            this.comboBoxEdit_LinAdjust.Properties.AccessibleName = resources.GetString("comboBoxEdit_LinAdjust.Properties.AccessibleName");
            this.comboBoxEdit_LinAdjust.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_LinAdjust.Properties.AutoHeight")));
            this.comboBoxEdit_LinAdjust.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LinAdjust.Properties.Buttons"))))});
            this.comboBoxEdit_LinAdjust.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_LinAdjust.Properties.NullValuePrompt");
            this.comboBoxEdit_LinAdjust.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_LinAdjust.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_LinAdjust.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // checkEdit_LinScaleY
            resources.ApplyResources(this.checkEdit_LinScaleY, "checkEdit_LinScaleY");
            this.checkEdit_LinScaleY.Name = "checkEdit_LinScaleY";
            this.checkEdit_LinScaleY.Properties.AccessibleDescription = resources.GetString("checkEdit_LinScaleY.Properties.AccessibleDescription");
            this.checkEdit_LinScaleY.Properties.AccessibleName = resources.GetString("checkEdit_LinScaleY.Properties.AccessibleName");
            this.checkEdit_LinScaleY.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinScaleY.Properties.AutoHeight")));
            this.checkEdit_LinScaleY.Properties.AutoWidth = true;
            this.checkEdit_LinScaleY.Properties.Caption = resources.GetString("checkEdit_LinScaleY.Properties.Caption");
            this.checkEdit_LinScaleY.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinScaleY.Properties.DisplayValueChecked");
            this.checkEdit_LinScaleY.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinScaleY.Properties.DisplayValueGrayed");
            this.checkEdit_LinScaleY.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinScaleY.Properties.DisplayValueUnchecked");
            this.checkEdit_LinScaleY.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // comboBoxEdit_LinHead
            resources.ApplyResources(this.comboBoxEdit_LinHead, "comboBoxEdit_LinHead");
            this.comboBoxEdit_LinHead.Name = "comboBoxEdit_LinHead";
            this.comboBoxEdit_LinHead.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_LinHead.Properties.AccessibleDescription");
            this.comboBoxEdit_LinHead.Properties.AccessibleName = resources.GetString("comboBoxEdit_LinHead.Properties.AccessibleName");
            this.comboBoxEdit_LinHead.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_LinHead.Properties.AutoHeight")));
            this.comboBoxEdit_LinHead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LinHead.Properties.Buttons"))))});
            this.comboBoxEdit_LinHead.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_LinHead.Properties.NullValuePrompt");
            this.comboBoxEdit_LinHead.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_LinHead.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_LinHead.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // checkEdit_LinCorner
            resources.ApplyResources(this.checkEdit_LinCorner, "checkEdit_LinCorner");
            this.checkEdit_LinCorner.Name = "checkEdit_LinCorner";
            this.checkEdit_LinCorner.Properties.AccessibleDescription = resources.GetString("checkEdit_LinCorner.Properties.AccessibleDescription");
            this.checkEdit_LinCorner.Properties.AccessibleName = resources.GetString("checkEdit_LinCorner.Properties.AccessibleName");
            this.checkEdit_LinCorner.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinCorner.Properties.AutoHeight")));
            this.checkEdit_LinCorner.Properties.AutoWidth = true;
            this.checkEdit_LinCorner.Properties.Caption = resources.GetString("checkEdit_LinCorner.Properties.Caption");
            this.checkEdit_LinCorner.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinCorner.Properties.DisplayValueChecked");
            this.checkEdit_LinCorner.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinCorner.Properties.DisplayValueGrayed");
            this.checkEdit_LinCorner.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinCorner.Properties.DisplayValueUnchecked");
            this.checkEdit_LinCorner.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_LinHead
            resources.ApplyResources(this.checkEdit_LinHead, "checkEdit_LinHead");
            this.checkEdit_LinHead.Name = "checkEdit_LinHead";
            this.checkEdit_LinHead.Properties.AccessibleDescription = resources.GetString("checkEdit_LinHead.Properties.AccessibleDescription");
            this.checkEdit_LinHead.Properties.AccessibleName = resources.GetString("checkEdit_LinHead.Properties.AccessibleName");
            this.checkEdit_LinHead.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinHead.Properties.AutoHeight")));
            this.checkEdit_LinHead.Properties.AutoWidth = true;
            this.checkEdit_LinHead.Properties.Caption = resources.GetString("checkEdit_LinHead.Properties.Caption");
            this.checkEdit_LinHead.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinHead.Properties.DisplayValueChecked");
            this.checkEdit_LinHead.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinHead.Properties.DisplayValueGrayed");
            this.checkEdit_LinHead.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinHead.Properties.DisplayValueUnchecked");
            this.checkEdit_LinHead.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // spinEdit_LinScaleY
            resources.ApplyResources(this.spinEdit_LinScaleY, "spinEdit_LinScaleY");
            this.spinEdit_LinScaleY.Name = "spinEdit_LinScaleY";
            this.spinEdit_LinScaleY.Properties.AccessibleDescription = resources.GetString("spinEdit_LinScaleY.Properties.AccessibleDescription");
            this.spinEdit_LinScaleY.Properties.AccessibleName = resources.GetString("spinEdit_LinScaleY.Properties.AccessibleName");
            this.spinEdit_LinScaleY.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_LinScaleY.Properties.Appearance.GradientMode")));
            this.spinEdit_LinScaleY.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_LinScaleY.Properties.Appearance.Image")));
            this.spinEdit_LinScaleY.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LinScaleY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LinScaleY.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.AutoHeight")));
            this.spinEdit_LinScaleY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.AutoComplete")));
            this.spinEdit_LinScaleY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.BeepOnError")));
            this.spinEdit_LinScaleY.Properties.Mask.EditMask = resources.GetString("spinEdit_LinScaleY.Properties.Mask.EditMask");
            this.spinEdit_LinScaleY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_LinScaleY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.MaskType")));
            this.spinEdit_LinScaleY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.PlaceHolder")));
            this.spinEdit_LinScaleY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.SaveLiteral")));
            this.spinEdit_LinScaleY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_LinScaleY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_LinScaleY.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_LinScaleY.Properties.NullValuePrompt = resources.GetString("spinEdit_LinScaleY.Properties.NullValuePrompt");
            this.spinEdit_LinScaleY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_LinScaleY.Properties.NullValuePromptShowForEmptyValue")));
            // comboBoxEdit_LinGenerate
            resources.ApplyResources(this.comboBoxEdit_LinGenerate, "comboBoxEdit_LinGenerate");
            this.comboBoxEdit_LinGenerate.Name = "comboBoxEdit_LinGenerate";
            this.comboBoxEdit_LinGenerate.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_LinGenerate.Properties.AccessibleDescription");
            this.comboBoxEdit_LinGenerate.Properties.AccessibleName = resources.GetString("comboBoxEdit_LinGenerate.Properties.AccessibleName");
            this.comboBoxEdit_LinGenerate.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_LinGenerate.Properties.AutoHeight")));
            this.comboBoxEdit_LinGenerate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LinGenerate.Properties.Buttons"))))});
            this.comboBoxEdit_LinGenerate.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_LinGenerate.Properties.NullValuePrompt");
            this.comboBoxEdit_LinGenerate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_LinGenerate.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_LinGenerate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // checkEdit_LinGenerate
            resources.ApplyResources(this.checkEdit_LinGenerate, "checkEdit_LinGenerate");
            this.checkEdit_LinGenerate.Name = "checkEdit_LinGenerate";
            this.checkEdit_LinGenerate.Properties.AccessibleDescription = resources.GetString("checkEdit_LinGenerate.Properties.AccessibleDescription");
            this.checkEdit_LinGenerate.Properties.AccessibleName = resources.GetString("checkEdit_LinGenerate.Properties.AccessibleName");
            this.checkEdit_LinGenerate.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinGenerate.Properties.AutoHeight")));
            this.checkEdit_LinGenerate.Properties.AutoWidth = true;
            this.checkEdit_LinGenerate.Properties.Caption = resources.GetString("checkEdit_LinGenerate.Properties.Caption");
            this.checkEdit_LinGenerate.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinGenerate.Properties.DisplayValueChecked");
            this.checkEdit_LinGenerate.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinGenerate.Properties.DisplayValueGrayed");
            this.checkEdit_LinGenerate.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinGenerate.Properties.DisplayValueUnchecked");
            this.checkEdit_LinGenerate.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // checkEdit_LinScaleX
            resources.ApplyResources(this.checkEdit_LinScaleX, "checkEdit_LinScaleX");
            this.checkEdit_LinScaleX.Name = "checkEdit_LinScaleX";
            this.checkEdit_LinScaleX.Properties.AccessibleDescription = resources.GetString("checkEdit_LinScaleX.Properties.AccessibleDescription");
            this.checkEdit_LinScaleX.Properties.AccessibleName = resources.GetString("checkEdit_LinScaleX.Properties.AccessibleName");
            this.checkEdit_LinScaleX.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinScaleX.Properties.AutoHeight")));
            this.checkEdit_LinScaleX.Properties.AutoWidth = true;
            this.checkEdit_LinScaleX.Properties.Caption = resources.GetString("checkEdit_LinScaleX.Properties.Caption");
            this.checkEdit_LinScaleX.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinScaleX.Properties.DisplayValueChecked");
            this.checkEdit_LinScaleX.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinScaleX.Properties.DisplayValueGrayed");
            this.checkEdit_LinScaleX.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinScaleX.Properties.DisplayValueUnchecked");
            this.checkEdit_LinScaleX.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // spinEdit_LinScaleX
            resources.ApplyResources(this.spinEdit_LinScaleX, "spinEdit_LinScaleX");
            this.spinEdit_LinScaleX.Name = "spinEdit_LinScaleX";
            this.spinEdit_LinScaleX.Properties.AccessibleDescription = resources.GetString("spinEdit_LinScaleX.Properties.AccessibleDescription");
            this.spinEdit_LinScaleX.Properties.AccessibleName = resources.GetString("spinEdit_LinScaleX.Properties.AccessibleName");
            this.spinEdit_LinScaleX.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_LinScaleX.Properties.Appearance.GradientMode")));
            this.spinEdit_LinScaleX.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_LinScaleX.Properties.Appearance.Image")));
            this.spinEdit_LinScaleX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LinScaleX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LinScaleX.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.AutoHeight")));
            this.spinEdit_LinScaleX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.AutoComplete")));
            this.spinEdit_LinScaleX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.BeepOnError")));
            this.spinEdit_LinScaleX.Properties.Mask.EditMask = resources.GetString("spinEdit_LinScaleX.Properties.Mask.EditMask");
            this.spinEdit_LinScaleX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_LinScaleX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.MaskType")));
            this.spinEdit_LinScaleX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.PlaceHolder")));
            this.spinEdit_LinScaleX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.SaveLiteral")));
            this.spinEdit_LinScaleX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_LinScaleX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_LinScaleX.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.spinEdit_LinScaleX.Properties.NullValuePrompt = resources.GetString("spinEdit_LinScaleX.Properties.NullValuePrompt");
            this.spinEdit_LinScaleX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_LinScaleX.Properties.NullValuePromptShowForEmptyValue")));
            // checkEdit_LinAdjust
            resources.ApplyResources(this.checkEdit_LinAdjust, "checkEdit_LinAdjust");
            this.checkEdit_LinAdjust.Name = "checkEdit_LinAdjust";
            this.checkEdit_LinAdjust.Properties.AccessibleDescription = resources.GetString("checkEdit_LinAdjust.Properties.AccessibleDescription");
            this.checkEdit_LinAdjust.Properties.AccessibleName = resources.GetString("checkEdit_LinAdjust.Properties.AccessibleName");
            this.checkEdit_LinAdjust.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_LinAdjust.Properties.AutoHeight")));
            this.checkEdit_LinAdjust.Properties.AutoWidth = true;
            this.checkEdit_LinAdjust.Properties.Caption = resources.GetString("checkEdit_LinAdjust.Properties.Caption");
            this.checkEdit_LinAdjust.Properties.DisplayValueChecked = resources.GetString("checkEdit_LinAdjust.Properties.DisplayValueChecked");
            this.checkEdit_LinAdjust.Properties.DisplayValueGrayed = resources.GetString("checkEdit_LinAdjust.Properties.DisplayValueGrayed");
            this.checkEdit_LinAdjust.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_LinAdjust.Properties.DisplayValueUnchecked");
            this.checkEdit_LinAdjust.CheckedChanged += new System.EventHandler(this.linCheckEdit_CheckedChanged);
            // ModifyLinInfo
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_LinCorner);
            this.Controls.Add(this.comboBoxEdit_LinAdjust);
            this.Controls.Add(this.checkEdit_LinScaleY);
            this.Controls.Add(this.comboBoxEdit_LinHead);
            this.Controls.Add(this.checkEdit_LinCorner);
            this.Controls.Add(this.checkEdit_LinHead);
            this.Controls.Add(this.spinEdit_LinScaleY);
            this.Controls.Add(this.comboBoxEdit_LinGenerate);
            this.Controls.Add(this.checkEdit_LinGenerate);
            this.Controls.Add(this.checkEdit_LinScaleX);
            this.Controls.Add(this.spinEdit_LinScaleX);
            this.Controls.Add(this.checkEdit_LinAdjust);
            this.Controls.Add(this.checkEdit_LinColor1);
            this.Controls.Add(this.checkEdit_LinColor2);
            this.Controls.Add(this.colorSelectComboBox_LinColor1);
            this.Controls.Add(this.colorSelectComboBox_LinColor2);
            this.Controls.Add(this.checkEdit_VariableWidth1);
            this.Controls.Add(this.checkEdit_VariableWidth2);
            this.Controls.Add(this.spinEdit_VariableWidth1);
            this.Controls.Add(this.spinEdit_VariableWidth2);
            this.Controls.Add(this.colorSelectComboBox_LinColor);
            this.Controls.Add(this.symbolSelectButton_LinSignNo);
            this.Controls.Add(this.spinEdit_Width);
            this.Controls.Add(this.checkEdit_LinSignNo);
            this.Controls.Add(this.checkEdit_LinColor);
            this.Controls.Add(this.checkEdit_Width);
            this.Controls.Add(this.imageComboBoxEdit_Ovrpnt);
            this.Controls.Add(this.checkEdit_Ovrpnt);
            this.DoubleBuffered = true;
            this.Name = "ModifyLinInfo";
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ovrpnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Ovrpnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_LinSignNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinSignNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_LinColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinCorner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinAdjust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinCorner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinHead.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LinGenerate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinGenerate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LinScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinAdjust.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEdit_Ovrpnt;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Ovrpnt;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_LinColor;
        private RalteTec.Desktop.UI.Controls.SymbolSelectButton symbolSelectButton_LinSignNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinSignNo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Width;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinColor1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinColor2;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_LinColor1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_LinColor2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableWidth1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableWidth2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariableWidth1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariableWidth2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinCorner;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinAdjust;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinScaleY;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinHead;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinCorner;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinHead;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LinScaleY;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinGenerate;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinGenerate;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinScaleX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LinScaleX;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinAdjust;
    }
}
