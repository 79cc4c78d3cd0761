namespace RalteTec.MapEditor
{
    partial class ModifyAnnInfo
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyAnnInfo));
            this.spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_OutlineWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_BackExp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_BackgroudOrOutline = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_FontStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Space = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_OutlineColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BackgroudOrOutline = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Horizontal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Hollow = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_FontStyle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Bold = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_OutlineWidth = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Shadow = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Font = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Angle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BackExp = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Underline = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Height = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BackColor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Width = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Strikeline = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Space = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Color = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_Counter = new DevExpress.XtraEditors.PanelControl();
            this.colorSelectComboBox_OutlineColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.panelControl_Back = new DevExpress.XtraEditors.PanelControl();
            this.colorSelectComboBox_BackColor = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.imageComboBoxEdit_Horizontal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Bold = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Hollow = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Underline = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Strikeline = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_Shadow = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.fontSelectComboBox_Font = new RalteTec.Desktop.UI.Controls.FontSelectComboBox();
            this.colorSelectComboBox_Color = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_OutlineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BackExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BackgroudOrOutline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FontStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OutlineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackgroudOrOutline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Hollow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FontStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OutlineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shadow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Font.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Underline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Strikeline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Space.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Counter)).BeginInit();
            this.panelControl_Counter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_OutlineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Back)).BeginInit();
            this.panelControl_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_BackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Bold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Hollow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Underline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Strikeline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Shadow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSelectComboBox_Font.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit_Angle
            // 
            resources.ApplyResources(this.spinEdit_Angle, "spinEdit_Angle");
            this.spinEdit_Angle.Name = "spinEdit_Angle";
            this.spinEdit_Angle.Properties.AccessibleDescription = resources.GetString("spinEdit_Angle.Properties.AccessibleDescription");
            this.spinEdit_Angle.Properties.AccessibleName = resources.GetString("spinEdit_Angle.Properties.AccessibleName");
            this.spinEdit_Angle.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Angle.Properties.Appearance.GradientMode")));
            this.spinEdit_Angle.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Angle.Properties.Appearance.Image")));
            this.spinEdit_Angle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Angle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Angle.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Angle.Properties.AutoHeight")));
            this.spinEdit_Angle.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Angle.Properties.Mask.AutoComplete")));
            this.spinEdit_Angle.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.BeepOnError")));
            this.spinEdit_Angle.Properties.Mask.EditMask = resources.GetString("spinEdit_Angle.Properties.Mask.EditMask");
            this.spinEdit_Angle.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Angle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Angle.Properties.Mask.MaskType")));
            this.spinEdit_Angle.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Angle.Properties.Mask.PlaceHolder")));
            this.spinEdit_Angle.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.SaveLiteral")));
            this.spinEdit_Angle.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Angle.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Angle.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Angle.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_Angle.Properties.NullValuePrompt = resources.GetString("spinEdit_Angle.Properties.NullValuePrompt");
            this.spinEdit_Angle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Angle.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // comboBoxEdit_OutlineWidth
            // 
            resources.ApplyResources(this.comboBoxEdit_OutlineWidth, "comboBoxEdit_OutlineWidth");
            this.comboBoxEdit_OutlineWidth.Name = "comboBoxEdit_OutlineWidth";
            this.comboBoxEdit_OutlineWidth.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_OutlineWidth.Properties.AccessibleDescription");
            this.comboBoxEdit_OutlineWidth.Properties.AccessibleName = resources.GetString("comboBoxEdit_OutlineWidth.Properties.AccessibleName");
            this.comboBoxEdit_OutlineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_OutlineWidth.Properties.AutoHeight")));
            this.comboBoxEdit_OutlineWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_OutlineWidth.Properties.Buttons"))))});
            this.comboBoxEdit_OutlineWidth.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_OutlineWidth.Properties.Items"),
            resources.GetString("comboBoxEdit_OutlineWidth.Properties.Items1"),
            resources.GetString("comboBoxEdit_OutlineWidth.Properties.Items2"),
            resources.GetString("comboBoxEdit_OutlineWidth.Properties.Items3"),
            resources.GetString("comboBoxEdit_OutlineWidth.Properties.Items4")});
            this.comboBoxEdit_OutlineWidth.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_OutlineWidth.Properties.NullValuePrompt");
            this.comboBoxEdit_OutlineWidth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_OutlineWidth.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_OutlineWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // comboBoxEdit_BackExp
            // 
            resources.ApplyResources(this.comboBoxEdit_BackExp, "comboBoxEdit_BackExp");
            this.comboBoxEdit_BackExp.Name = "comboBoxEdit_BackExp";
            this.comboBoxEdit_BackExp.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_BackExp.Properties.AccessibleDescription");
            this.comboBoxEdit_BackExp.Properties.AccessibleName = resources.GetString("comboBoxEdit_BackExp.Properties.AccessibleName");
            this.comboBoxEdit_BackExp.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_BackExp.Properties.AutoHeight")));
            this.comboBoxEdit_BackExp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_BackExp.Properties.Buttons"))))});
            this.comboBoxEdit_BackExp.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_BackExp.Properties.Items"),
            resources.GetString("comboBoxEdit_BackExp.Properties.Items1"),
            resources.GetString("comboBoxEdit_BackExp.Properties.Items2"),
            resources.GetString("comboBoxEdit_BackExp.Properties.Items3"),
            resources.GetString("comboBoxEdit_BackExp.Properties.Items4"),
            resources.GetString("comboBoxEdit_BackExp.Properties.Items5")});
            this.comboBoxEdit_BackExp.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_BackExp.Properties.NullValuePrompt");
            this.comboBoxEdit_BackExp.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_BackExp.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_BackExp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // comboBoxEdit_BackgroudOrOutline
            // 
            resources.ApplyResources(this.comboBoxEdit_BackgroudOrOutline, "comboBoxEdit_BackgroudOrOutline");
            this.comboBoxEdit_BackgroudOrOutline.Name = "comboBoxEdit_BackgroudOrOutline";
            this.comboBoxEdit_BackgroudOrOutline.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_BackgroudOrOutline.Properties.AccessibleDescription");
            this.comboBoxEdit_BackgroudOrOutline.Properties.AccessibleName = resources.GetString("comboBoxEdit_BackgroudOrOutline.Properties.AccessibleName");
            this.comboBoxEdit_BackgroudOrOutline.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_BackgroudOrOutline.Properties.AutoHeight")));
            this.comboBoxEdit_BackgroudOrOutline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_BackgroudOrOutline.Properties.Buttons"))))});
            this.comboBoxEdit_BackgroudOrOutline.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_BackgroudOrOutline.Properties.NullValuePrompt");
            this.comboBoxEdit_BackgroudOrOutline.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_BackgroudOrOutline.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_BackgroudOrOutline.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_BackgroudOrOutline.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_BackgroudOrOutline_SelectedIndexChanged);
            // 
            // spinEdit_Width
            // 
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
            -1,
            -1,
            -1,
            0});
            this.spinEdit_Width.Properties.NullValuePrompt = resources.GetString("spinEdit_Width.Properties.NullValuePrompt");
            this.spinEdit_Width.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Width.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.AccessibleDescription = resources.GetString("spinEdit_Height.Properties.AccessibleDescription");
            this.spinEdit_Height.Properties.AccessibleName = resources.GetString("spinEdit_Height.Properties.AccessibleName");
            this.spinEdit_Height.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Height.Properties.Appearance.GradientMode")));
            this.spinEdit_Height.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Height.Properties.Appearance.Image")));
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Height.Properties.AutoHeight")));
            this.spinEdit_Height.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Height.Properties.Mask.AutoComplete")));
            this.spinEdit_Height.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Height.Properties.Mask.BeepOnError")));
            this.spinEdit_Height.Properties.Mask.EditMask = resources.GetString("spinEdit_Height.Properties.Mask.EditMask");
            this.spinEdit_Height.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Height.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Height.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Height.Properties.Mask.MaskType")));
            this.spinEdit_Height.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Height.Properties.Mask.PlaceHolder")));
            this.spinEdit_Height.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Height.Properties.Mask.SaveLiteral")));
            this.spinEdit_Height.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Height.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Height.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Height.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_Height.Properties.NullValuePrompt = resources.GetString("spinEdit_Height.Properties.NullValuePrompt");
            this.spinEdit_Height.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Height.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // comboBoxEdit_FontStyle
            // 
            resources.ApplyResources(this.comboBoxEdit_FontStyle, "comboBoxEdit_FontStyle");
            this.comboBoxEdit_FontStyle.Name = "comboBoxEdit_FontStyle";
            this.comboBoxEdit_FontStyle.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_FontStyle.Properties.AccessibleDescription");
            this.comboBoxEdit_FontStyle.Properties.AccessibleName = resources.GetString("comboBoxEdit_FontStyle.Properties.AccessibleName");
            this.comboBoxEdit_FontStyle.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_FontStyle.Properties.AutoHeight")));
            this.comboBoxEdit_FontStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FontStyle.Properties.Buttons"))))});
            this.comboBoxEdit_FontStyle.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_FontStyle.Properties.NullValuePrompt");
            this.comboBoxEdit_FontStyle.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_FontStyle.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_FontStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // spinEdit_Space
            // 
            resources.ApplyResources(this.spinEdit_Space, "spinEdit_Space");
            this.spinEdit_Space.Name = "spinEdit_Space";
            this.spinEdit_Space.Properties.AccessibleDescription = resources.GetString("spinEdit_Space.Properties.AccessibleDescription");
            this.spinEdit_Space.Properties.AccessibleName = resources.GetString("spinEdit_Space.Properties.AccessibleName");
            this.spinEdit_Space.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Space.Properties.Appearance.GradientMode")));
            this.spinEdit_Space.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Space.Properties.Appearance.Image")));
            this.spinEdit_Space.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Space.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Space.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Space.Properties.AutoHeight")));
            this.spinEdit_Space.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Space.Properties.Mask.AutoComplete")));
            this.spinEdit_Space.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Space.Properties.Mask.BeepOnError")));
            this.spinEdit_Space.Properties.Mask.EditMask = resources.GetString("spinEdit_Space.Properties.Mask.EditMask");
            this.spinEdit_Space.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Space.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Space.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Space.Properties.Mask.MaskType")));
            this.spinEdit_Space.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Space.Properties.Mask.PlaceHolder")));
            this.spinEdit_Space.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Space.Properties.Mask.SaveLiteral")));
            this.spinEdit_Space.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Space.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Space.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Space.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Space.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.spinEdit_Space.Properties.NullValuePrompt = resources.GetString("spinEdit_Space.Properties.NullValuePrompt");
            this.spinEdit_Space.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Space.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // checkEdit_OutlineColor
            // 
            resources.ApplyResources(this.checkEdit_OutlineColor, "checkEdit_OutlineColor");
            this.checkEdit_OutlineColor.Name = "checkEdit_OutlineColor";
            this.checkEdit_OutlineColor.Properties.AccessibleDescription = resources.GetString("checkEdit_OutlineColor.Properties.AccessibleDescription");
            this.checkEdit_OutlineColor.Properties.AccessibleName = resources.GetString("checkEdit_OutlineColor.Properties.AccessibleName");
            this.checkEdit_OutlineColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_OutlineColor.Properties.AutoHeight")));
            this.checkEdit_OutlineColor.Properties.AutoWidth = true;
            this.checkEdit_OutlineColor.Properties.Caption = resources.GetString("checkEdit_OutlineColor.Properties.Caption");
            this.checkEdit_OutlineColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_OutlineColor.Properties.DisplayValueChecked");
            this.checkEdit_OutlineColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_OutlineColor.Properties.DisplayValueGrayed");
            this.checkEdit_OutlineColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_OutlineColor.Properties.DisplayValueUnchecked");
            this.checkEdit_OutlineColor.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_BackgroudOrOutline
            // 
            resources.ApplyResources(this.checkEdit_BackgroudOrOutline, "checkEdit_BackgroudOrOutline");
            this.checkEdit_BackgroudOrOutline.Name = "checkEdit_BackgroudOrOutline";
            this.checkEdit_BackgroudOrOutline.Properties.AccessibleDescription = resources.GetString("checkEdit_BackgroudOrOutline.Properties.AccessibleDescription");
            this.checkEdit_BackgroudOrOutline.Properties.AccessibleName = resources.GetString("checkEdit_BackgroudOrOutline.Properties.AccessibleName");
            this.checkEdit_BackgroudOrOutline.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_BackgroudOrOutline.Properties.AutoHeight")));
            this.checkEdit_BackgroudOrOutline.Properties.AutoWidth = true;
            this.checkEdit_BackgroudOrOutline.Properties.Caption = resources.GetString("checkEdit_BackgroudOrOutline.Properties.Caption");
            this.checkEdit_BackgroudOrOutline.Properties.DisplayValueChecked = resources.GetString("checkEdit_BackgroudOrOutline.Properties.DisplayValueChecked");
            this.checkEdit_BackgroudOrOutline.Properties.DisplayValueGrayed = resources.GetString("checkEdit_BackgroudOrOutline.Properties.DisplayValueGrayed");
            this.checkEdit_BackgroudOrOutline.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_BackgroudOrOutline.Properties.DisplayValueUnchecked");
            this.checkEdit_BackgroudOrOutline.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Horizontal
            // 
            resources.ApplyResources(this.checkEdit_Horizontal, "checkEdit_Horizontal");
            this.checkEdit_Horizontal.Name = "checkEdit_Horizontal";
            this.checkEdit_Horizontal.Properties.AccessibleDescription = resources.GetString("checkEdit_Horizontal.Properties.AccessibleDescription");
            this.checkEdit_Horizontal.Properties.AccessibleName = resources.GetString("checkEdit_Horizontal.Properties.AccessibleName");
            this.checkEdit_Horizontal.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Horizontal.Properties.AutoHeight")));
            this.checkEdit_Horizontal.Properties.AutoWidth = true;
            this.checkEdit_Horizontal.Properties.Caption = resources.GetString("checkEdit_Horizontal.Properties.Caption");
            this.checkEdit_Horizontal.Properties.DisplayValueChecked = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueChecked");
            this.checkEdit_Horizontal.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueGrayed");
            this.checkEdit_Horizontal.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Horizontal.Properties.DisplayValueUnchecked");
            this.checkEdit_Horizontal.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Hollow
            // 
            resources.ApplyResources(this.checkEdit_Hollow, "checkEdit_Hollow");
            this.checkEdit_Hollow.Name = "checkEdit_Hollow";
            this.checkEdit_Hollow.Properties.AccessibleDescription = resources.GetString("checkEdit_Hollow.Properties.AccessibleDescription");
            this.checkEdit_Hollow.Properties.AccessibleName = resources.GetString("checkEdit_Hollow.Properties.AccessibleName");
            this.checkEdit_Hollow.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Hollow.Properties.AutoHeight")));
            this.checkEdit_Hollow.Properties.AutoWidth = true;
            this.checkEdit_Hollow.Properties.Caption = resources.GetString("checkEdit_Hollow.Properties.Caption");
            this.checkEdit_Hollow.Properties.DisplayValueChecked = resources.GetString("checkEdit_Hollow.Properties.DisplayValueChecked");
            this.checkEdit_Hollow.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Hollow.Properties.DisplayValueGrayed");
            this.checkEdit_Hollow.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Hollow.Properties.DisplayValueUnchecked");
            this.checkEdit_Hollow.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_FontStyle
            // 
            resources.ApplyResources(this.checkEdit_FontStyle, "checkEdit_FontStyle");
            this.checkEdit_FontStyle.Name = "checkEdit_FontStyle";
            this.checkEdit_FontStyle.Properties.AccessibleDescription = resources.GetString("checkEdit_FontStyle.Properties.AccessibleDescription");
            this.checkEdit_FontStyle.Properties.AccessibleName = resources.GetString("checkEdit_FontStyle.Properties.AccessibleName");
            this.checkEdit_FontStyle.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_FontStyle.Properties.AutoHeight")));
            this.checkEdit_FontStyle.Properties.AutoWidth = true;
            this.checkEdit_FontStyle.Properties.Caption = resources.GetString("checkEdit_FontStyle.Properties.Caption");
            this.checkEdit_FontStyle.Properties.DisplayValueChecked = resources.GetString("checkEdit_FontStyle.Properties.DisplayValueChecked");
            this.checkEdit_FontStyle.Properties.DisplayValueGrayed = resources.GetString("checkEdit_FontStyle.Properties.DisplayValueGrayed");
            this.checkEdit_FontStyle.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_FontStyle.Properties.DisplayValueUnchecked");
            this.checkEdit_FontStyle.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Bold
            // 
            resources.ApplyResources(this.checkEdit_Bold, "checkEdit_Bold");
            this.checkEdit_Bold.Name = "checkEdit_Bold";
            this.checkEdit_Bold.Properties.AccessibleDescription = resources.GetString("checkEdit_Bold.Properties.AccessibleDescription");
            this.checkEdit_Bold.Properties.AccessibleName = resources.GetString("checkEdit_Bold.Properties.AccessibleName");
            this.checkEdit_Bold.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Bold.Properties.AutoHeight")));
            this.checkEdit_Bold.Properties.AutoWidth = true;
            this.checkEdit_Bold.Properties.Caption = resources.GetString("checkEdit_Bold.Properties.Caption");
            this.checkEdit_Bold.Properties.DisplayValueChecked = resources.GetString("checkEdit_Bold.Properties.DisplayValueChecked");
            this.checkEdit_Bold.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Bold.Properties.DisplayValueGrayed");
            this.checkEdit_Bold.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Bold.Properties.DisplayValueUnchecked");
            this.checkEdit_Bold.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_OutlineWidth
            // 
            resources.ApplyResources(this.checkEdit_OutlineWidth, "checkEdit_OutlineWidth");
            this.checkEdit_OutlineWidth.Name = "checkEdit_OutlineWidth";
            this.checkEdit_OutlineWidth.Properties.AccessibleDescription = resources.GetString("checkEdit_OutlineWidth.Properties.AccessibleDescription");
            this.checkEdit_OutlineWidth.Properties.AccessibleName = resources.GetString("checkEdit_OutlineWidth.Properties.AccessibleName");
            this.checkEdit_OutlineWidth.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_OutlineWidth.Properties.AutoHeight")));
            this.checkEdit_OutlineWidth.Properties.AutoWidth = true;
            this.checkEdit_OutlineWidth.Properties.Caption = resources.GetString("checkEdit_OutlineWidth.Properties.Caption");
            this.checkEdit_OutlineWidth.Properties.DisplayValueChecked = resources.GetString("checkEdit_OutlineWidth.Properties.DisplayValueChecked");
            this.checkEdit_OutlineWidth.Properties.DisplayValueGrayed = resources.GetString("checkEdit_OutlineWidth.Properties.DisplayValueGrayed");
            this.checkEdit_OutlineWidth.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_OutlineWidth.Properties.DisplayValueUnchecked");
            this.checkEdit_OutlineWidth.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Shadow
            // 
            resources.ApplyResources(this.checkEdit_Shadow, "checkEdit_Shadow");
            this.checkEdit_Shadow.Name = "checkEdit_Shadow";
            this.checkEdit_Shadow.Properties.AccessibleDescription = resources.GetString("checkEdit_Shadow.Properties.AccessibleDescription");
            this.checkEdit_Shadow.Properties.AccessibleName = resources.GetString("checkEdit_Shadow.Properties.AccessibleName");
            this.checkEdit_Shadow.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Shadow.Properties.AutoHeight")));
            this.checkEdit_Shadow.Properties.AutoWidth = true;
            this.checkEdit_Shadow.Properties.Caption = resources.GetString("checkEdit_Shadow.Properties.Caption");
            this.checkEdit_Shadow.Properties.DisplayValueChecked = resources.GetString("checkEdit_Shadow.Properties.DisplayValueChecked");
            this.checkEdit_Shadow.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Shadow.Properties.DisplayValueGrayed");
            this.checkEdit_Shadow.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Shadow.Properties.DisplayValueUnchecked");
            this.checkEdit_Shadow.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Font
            // 
            resources.ApplyResources(this.checkEdit_Font, "checkEdit_Font");
            this.checkEdit_Font.Name = "checkEdit_Font";
            this.checkEdit_Font.Properties.AccessibleDescription = resources.GetString("checkEdit_Font.Properties.AccessibleDescription");
            this.checkEdit_Font.Properties.AccessibleName = resources.GetString("checkEdit_Font.Properties.AccessibleName");
            this.checkEdit_Font.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Font.Properties.AutoHeight")));
            this.checkEdit_Font.Properties.AutoWidth = true;
            this.checkEdit_Font.Properties.Caption = resources.GetString("checkEdit_Font.Properties.Caption");
            this.checkEdit_Font.Properties.DisplayValueChecked = resources.GetString("checkEdit_Font.Properties.DisplayValueChecked");
            this.checkEdit_Font.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Font.Properties.DisplayValueGrayed");
            this.checkEdit_Font.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Font.Properties.DisplayValueUnchecked");
            this.checkEdit_Font.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Angle
            // 
            resources.ApplyResources(this.checkEdit_Angle, "checkEdit_Angle");
            this.checkEdit_Angle.Name = "checkEdit_Angle";
            this.checkEdit_Angle.Properties.AccessibleDescription = resources.GetString("checkEdit_Angle.Properties.AccessibleDescription");
            this.checkEdit_Angle.Properties.AccessibleName = resources.GetString("checkEdit_Angle.Properties.AccessibleName");
            this.checkEdit_Angle.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Angle.Properties.AutoHeight")));
            this.checkEdit_Angle.Properties.AutoWidth = true;
            this.checkEdit_Angle.Properties.Caption = resources.GetString("checkEdit_Angle.Properties.Caption");
            this.checkEdit_Angle.Properties.DisplayValueChecked = resources.GetString("checkEdit_Angle.Properties.DisplayValueChecked");
            this.checkEdit_Angle.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Angle.Properties.DisplayValueGrayed");
            this.checkEdit_Angle.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Angle.Properties.DisplayValueUnchecked");
            this.checkEdit_Angle.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_BackExp
            // 
            resources.ApplyResources(this.checkEdit_BackExp, "checkEdit_BackExp");
            this.checkEdit_BackExp.Name = "checkEdit_BackExp";
            this.checkEdit_BackExp.Properties.AccessibleDescription = resources.GetString("checkEdit_BackExp.Properties.AccessibleDescription");
            this.checkEdit_BackExp.Properties.AccessibleName = resources.GetString("checkEdit_BackExp.Properties.AccessibleName");
            this.checkEdit_BackExp.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_BackExp.Properties.AutoHeight")));
            this.checkEdit_BackExp.Properties.AutoWidth = true;
            this.checkEdit_BackExp.Properties.Caption = resources.GetString("checkEdit_BackExp.Properties.Caption");
            this.checkEdit_BackExp.Properties.DisplayValueChecked = resources.GetString("checkEdit_BackExp.Properties.DisplayValueChecked");
            this.checkEdit_BackExp.Properties.DisplayValueGrayed = resources.GetString("checkEdit_BackExp.Properties.DisplayValueGrayed");
            this.checkEdit_BackExp.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_BackExp.Properties.DisplayValueUnchecked");
            this.checkEdit_BackExp.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Underline
            // 
            resources.ApplyResources(this.checkEdit_Underline, "checkEdit_Underline");
            this.checkEdit_Underline.Name = "checkEdit_Underline";
            this.checkEdit_Underline.Properties.AccessibleDescription = resources.GetString("checkEdit_Underline.Properties.AccessibleDescription");
            this.checkEdit_Underline.Properties.AccessibleName = resources.GetString("checkEdit_Underline.Properties.AccessibleName");
            this.checkEdit_Underline.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Underline.Properties.AutoHeight")));
            this.checkEdit_Underline.Properties.AutoWidth = true;
            this.checkEdit_Underline.Properties.Caption = resources.GetString("checkEdit_Underline.Properties.Caption");
            this.checkEdit_Underline.Properties.DisplayValueChecked = resources.GetString("checkEdit_Underline.Properties.DisplayValueChecked");
            this.checkEdit_Underline.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Underline.Properties.DisplayValueGrayed");
            this.checkEdit_Underline.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Underline.Properties.DisplayValueUnchecked");
            this.checkEdit_Underline.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Height
            // 
            resources.ApplyResources(this.checkEdit_Height, "checkEdit_Height");
            this.checkEdit_Height.Name = "checkEdit_Height";
            this.checkEdit_Height.Properties.AccessibleDescription = resources.GetString("checkEdit_Height.Properties.AccessibleDescription");
            this.checkEdit_Height.Properties.AccessibleName = resources.GetString("checkEdit_Height.Properties.AccessibleName");
            this.checkEdit_Height.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Height.Properties.AutoHeight")));
            this.checkEdit_Height.Properties.AutoWidth = true;
            this.checkEdit_Height.Properties.Caption = resources.GetString("checkEdit_Height.Properties.Caption");
            this.checkEdit_Height.Properties.DisplayValueChecked = resources.GetString("checkEdit_Height.Properties.DisplayValueChecked");
            this.checkEdit_Height.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Height.Properties.DisplayValueGrayed");
            this.checkEdit_Height.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Height.Properties.DisplayValueUnchecked");
            this.checkEdit_Height.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_BackColor
            // 
            resources.ApplyResources(this.checkEdit_BackColor, "checkEdit_BackColor");
            this.checkEdit_BackColor.Name = "checkEdit_BackColor";
            this.checkEdit_BackColor.Properties.AccessibleDescription = resources.GetString("checkEdit_BackColor.Properties.AccessibleDescription");
            this.checkEdit_BackColor.Properties.AccessibleName = resources.GetString("checkEdit_BackColor.Properties.AccessibleName");
            this.checkEdit_BackColor.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_BackColor.Properties.AutoHeight")));
            this.checkEdit_BackColor.Properties.AutoWidth = true;
            this.checkEdit_BackColor.Properties.Caption = resources.GetString("checkEdit_BackColor.Properties.Caption");
            this.checkEdit_BackColor.Properties.DisplayValueChecked = resources.GetString("checkEdit_BackColor.Properties.DisplayValueChecked");
            this.checkEdit_BackColor.Properties.DisplayValueGrayed = resources.GetString("checkEdit_BackColor.Properties.DisplayValueGrayed");
            this.checkEdit_BackColor.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_BackColor.Properties.DisplayValueUnchecked");
            this.checkEdit_BackColor.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Width
            // 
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
            this.checkEdit_Width.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Strikeline
            // 
            resources.ApplyResources(this.checkEdit_Strikeline, "checkEdit_Strikeline");
            this.checkEdit_Strikeline.Name = "checkEdit_Strikeline";
            this.checkEdit_Strikeline.Properties.AccessibleDescription = resources.GetString("checkEdit_Strikeline.Properties.AccessibleDescription");
            this.checkEdit_Strikeline.Properties.AccessibleName = resources.GetString("checkEdit_Strikeline.Properties.AccessibleName");
            this.checkEdit_Strikeline.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Strikeline.Properties.AutoHeight")));
            this.checkEdit_Strikeline.Properties.AutoWidth = true;
            this.checkEdit_Strikeline.Properties.Caption = resources.GetString("checkEdit_Strikeline.Properties.Caption");
            this.checkEdit_Strikeline.Properties.DisplayValueChecked = resources.GetString("checkEdit_Strikeline.Properties.DisplayValueChecked");
            this.checkEdit_Strikeline.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Strikeline.Properties.DisplayValueGrayed");
            this.checkEdit_Strikeline.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Strikeline.Properties.DisplayValueUnchecked");
            this.checkEdit_Strikeline.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Space
            // 
            resources.ApplyResources(this.checkEdit_Space, "checkEdit_Space");
            this.checkEdit_Space.Name = "checkEdit_Space";
            this.checkEdit_Space.Properties.AccessibleDescription = resources.GetString("checkEdit_Space.Properties.AccessibleDescription");
            this.checkEdit_Space.Properties.AccessibleName = resources.GetString("checkEdit_Space.Properties.AccessibleName");
            this.checkEdit_Space.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Space.Properties.AutoHeight")));
            this.checkEdit_Space.Properties.AutoWidth = true;
            this.checkEdit_Space.Properties.Caption = resources.GetString("checkEdit_Space.Properties.Caption");
            this.checkEdit_Space.Properties.DisplayValueChecked = resources.GetString("checkEdit_Space.Properties.DisplayValueChecked");
            this.checkEdit_Space.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Space.Properties.DisplayValueGrayed");
            this.checkEdit_Space.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Space.Properties.DisplayValueUnchecked");
            this.checkEdit_Space.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // checkEdit_Color
            // 
            resources.ApplyResources(this.checkEdit_Color, "checkEdit_Color");
            this.checkEdit_Color.Name = "checkEdit_Color";
            this.checkEdit_Color.Properties.AccessibleDescription = resources.GetString("checkEdit_Color.Properties.AccessibleDescription");
            this.checkEdit_Color.Properties.AccessibleName = resources.GetString("checkEdit_Color.Properties.AccessibleName");
            this.checkEdit_Color.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Color.Properties.AutoHeight")));
            this.checkEdit_Color.Properties.AutoWidth = true;
            this.checkEdit_Color.Properties.Caption = resources.GetString("checkEdit_Color.Properties.Caption");
            this.checkEdit_Color.Properties.DisplayValueChecked = resources.GetString("checkEdit_Color.Properties.DisplayValueChecked");
            this.checkEdit_Color.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Color.Properties.DisplayValueGrayed");
            this.checkEdit_Color.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Color.Properties.DisplayValueUnchecked");
            this.checkEdit_Color.CheckedChanged += new System.EventHandler(this.annCheckEdit_CheckedChanged);
            // 
            // panelControl_Counter
            // 
            resources.ApplyResources(this.panelControl_Counter, "panelControl_Counter");
            this.panelControl_Counter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.panelControl_Counter.Controls.Add(this.colorSelectComboBox_OutlineColor);
            this.panelControl_Counter.Controls.Add(this.comboBoxEdit_OutlineWidth);
            this.panelControl_Counter.Controls.Add(this.checkEdit_OutlineWidth);
            this.panelControl_Counter.Controls.Add(this.checkEdit_OutlineColor);
            this.panelControl_Counter.Name = "panelControl_Counter";
            // 
            // colorSelectComboBox_OutlineColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_OutlineColor, "colorSelectComboBox_OutlineColor");
            this.colorSelectComboBox_OutlineColor.Name = "colorSelectComboBox_OutlineColor";
            this.colorSelectComboBox_OutlineColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_OutlineColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_OutlineColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_OutlineColor.Properties.AccessibleName");
            this.colorSelectComboBox_OutlineColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.AutoHeight")));
            this.colorSelectComboBox_OutlineColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Buttons"))))});
            this.colorSelectComboBox_OutlineColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_OutlineColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_OutlineColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_OutlineColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_OutlineColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_OutlineColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_OutlineColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_OutlineColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_OutlineColor.SelectColorNumber = 0;
            // 
            // panelControl_Back
            // 
            resources.ApplyResources(this.panelControl_Back, "panelControl_Back");
            this.panelControl_Back.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.panelControl_Back.Controls.Add(this.checkEdit_BackExp);
            this.panelControl_Back.Controls.Add(this.checkEdit_BackColor);
            this.panelControl_Back.Controls.Add(this.colorSelectComboBox_BackColor);
            this.panelControl_Back.Controls.Add(this.comboBoxEdit_BackExp);
            this.panelControl_Back.Name = "panelControl_Back";
            // 
            // colorSelectComboBox_BackColor
            // 
            resources.ApplyResources(this.colorSelectComboBox_BackColor, "colorSelectComboBox_BackColor");
            this.colorSelectComboBox_BackColor.Name = "colorSelectComboBox_BackColor";
            this.colorSelectComboBox_BackColor.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_BackColor.Properties.AccessibleDescription");
            this.colorSelectComboBox_BackColor.Properties.AccessibleName = resources.GetString("colorSelectComboBox_BackColor.Properties.AccessibleName");
            this.colorSelectComboBox_BackColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.AutoHeight")));
            this.colorSelectComboBox_BackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Buttons"))))});
            this.colorSelectComboBox_BackColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_BackColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_BackColor.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_BackColor.Properties.Mask.EditMask");
            this.colorSelectComboBox_BackColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_BackColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.MaskType")));
            this.colorSelectComboBox_BackColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_BackColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_BackColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_BackColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_BackColor.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_BackColor.Properties.NullValuePrompt");
            this.colorSelectComboBox_BackColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_BackColor.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_BackColor.SelectColorNumber = 0;
            // 
            // imageComboBoxEdit_Horizontal
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Horizontal, "imageComboBoxEdit_Horizontal");
            this.imageComboBoxEdit_Horizontal.Name = "imageComboBoxEdit_Horizontal";
            this.imageComboBoxEdit_Horizontal.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Horizontal.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Horizontal.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Horizontal.Properties.AccessibleName");
            this.imageComboBoxEdit_Horizontal.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.AutoHeight")));
            this.imageComboBoxEdit_Horizontal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.Buttons"))))});
            this.imageComboBoxEdit_Horizontal.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Horizontal.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Horizontal.Properties.Items"), resources.GetObject("imageComboBoxEdit_Horizontal.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Horizontal.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Horizontal.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.Items5"))))});
            this.imageComboBoxEdit_Horizontal.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Horizontal.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Horizontal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Horizontal.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // imageComboBoxEdit_Bold
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Bold, "imageComboBoxEdit_Bold");
            this.imageComboBoxEdit_Bold.Name = "imageComboBoxEdit_Bold";
            this.imageComboBoxEdit_Bold.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Bold.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Bold.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Bold.Properties.AccessibleName");
            this.imageComboBoxEdit_Bold.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Bold.Properties.AutoHeight")));
            this.imageComboBoxEdit_Bold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Bold.Properties.Buttons"))))});
            this.imageComboBoxEdit_Bold.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Bold.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Bold.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Bold.Properties.Items"), resources.GetObject("imageComboBoxEdit_Bold.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Bold.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Bold.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Bold.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Bold.Properties.Items5"))))});
            this.imageComboBoxEdit_Bold.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Bold.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Bold.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Bold.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // imageComboBoxEdit_Hollow
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Hollow, "imageComboBoxEdit_Hollow");
            this.imageComboBoxEdit_Hollow.Name = "imageComboBoxEdit_Hollow";
            this.imageComboBoxEdit_Hollow.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Hollow.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Hollow.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Hollow.Properties.AccessibleName");
            this.imageComboBoxEdit_Hollow.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.AutoHeight")));
            this.imageComboBoxEdit_Hollow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.Buttons"))))});
            this.imageComboBoxEdit_Hollow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Hollow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Hollow.Properties.Items"), resources.GetObject("imageComboBoxEdit_Hollow.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Hollow.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Hollow.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.Items5"))))});
            this.imageComboBoxEdit_Hollow.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Hollow.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Hollow.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Hollow.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // imageComboBoxEdit_Underline
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Underline, "imageComboBoxEdit_Underline");
            this.imageComboBoxEdit_Underline.Name = "imageComboBoxEdit_Underline";
            this.imageComboBoxEdit_Underline.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Underline.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Underline.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Underline.Properties.AccessibleName");
            this.imageComboBoxEdit_Underline.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Underline.Properties.AutoHeight")));
            this.imageComboBoxEdit_Underline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Underline.Properties.Buttons"))))});
            this.imageComboBoxEdit_Underline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Underline.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Underline.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Underline.Properties.Items"), resources.GetObject("imageComboBoxEdit_Underline.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Underline.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Underline.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Underline.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Underline.Properties.Items5"))))});
            this.imageComboBoxEdit_Underline.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Underline.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Underline.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Underline.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // imageComboBoxEdit_Strikeline
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Strikeline, "imageComboBoxEdit_Strikeline");
            this.imageComboBoxEdit_Strikeline.Name = "imageComboBoxEdit_Strikeline";
            this.imageComboBoxEdit_Strikeline.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Strikeline.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Strikeline.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Strikeline.Properties.AccessibleName");
            this.imageComboBoxEdit_Strikeline.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.AutoHeight")));
            this.imageComboBoxEdit_Strikeline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.Buttons"))))});
            this.imageComboBoxEdit_Strikeline.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Strikeline.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Strikeline.Properties.Items"), resources.GetObject("imageComboBoxEdit_Strikeline.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Strikeline.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Strikeline.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.Items5"))))});
            this.imageComboBoxEdit_Strikeline.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Strikeline.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Strikeline.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Strikeline.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // imageComboBoxEdit_Shadow
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Shadow, "imageComboBoxEdit_Shadow");
            this.imageComboBoxEdit_Shadow.Name = "imageComboBoxEdit_Shadow";
            this.imageComboBoxEdit_Shadow.Properties.AccessibleDescription = resources.GetString("imageComboBoxEdit_Shadow.Properties.AccessibleDescription");
            this.imageComboBoxEdit_Shadow.Properties.AccessibleName = resources.GetString("imageComboBoxEdit_Shadow.Properties.AccessibleName");
            this.imageComboBoxEdit_Shadow.Properties.AutoHeight = ((bool)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.AutoHeight")));
            this.imageComboBoxEdit_Shadow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.Buttons"))))});
            this.imageComboBoxEdit_Shadow.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.GlyphAlignment")));
            this.imageComboBoxEdit_Shadow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Shadow.Properties.Items"), resources.GetObject("imageComboBoxEdit_Shadow.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Shadow.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Shadow.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.Items5"))))});
            this.imageComboBoxEdit_Shadow.Properties.NullValuePrompt = resources.GetString("imageComboBoxEdit_Shadow.Properties.NullValuePrompt");
            this.imageComboBoxEdit_Shadow.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageComboBoxEdit_Shadow.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // fontSelectComboBox_Font
            // 
            resources.ApplyResources(this.fontSelectComboBox_Font, "fontSelectComboBox_Font");
            this.fontSelectComboBox_Font.Name = "fontSelectComboBox_Font";
            this.fontSelectComboBox_Font.Properties.AccessibleDescription = resources.GetString("fontSelectComboBox_Font.Properties.AccessibleDescription");
            this.fontSelectComboBox_Font.Properties.AccessibleName = resources.GetString("fontSelectComboBox_Font.Properties.AccessibleName");
            this.fontSelectComboBox_Font.Properties.AutoHeight = ((bool)(resources.GetObject("fontSelectComboBox_Font.Properties.AutoHeight")));
            this.fontSelectComboBox_Font.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fontSelectComboBox_Font.Properties.Buttons"))))});
            this.fontSelectComboBox_Font.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("fontSelectComboBox_Font.Properties.GlyphAlignment")));
            this.fontSelectComboBox_Font.Properties.NullValuePrompt = resources.GetString("fontSelectComboBox_Font.Properties.NullValuePrompt");
            this.fontSelectComboBox_Font.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("fontSelectComboBox_Font.Properties.NullValuePromptShowForEmptyValue")));
            this.fontSelectComboBox_Font.SelectFontNo = -1;
            // 
            // colorSelectComboBox_Color
            // 
            resources.ApplyResources(this.colorSelectComboBox_Color, "colorSelectComboBox_Color");
            this.colorSelectComboBox_Color.Name = "colorSelectComboBox_Color";
            this.colorSelectComboBox_Color.Properties.AccessibleDescription = resources.GetString("colorSelectComboBox_Color.Properties.AccessibleDescription");
            this.colorSelectComboBox_Color.Properties.AccessibleName = resources.GetString("colorSelectComboBox_Color.Properties.AccessibleName");
            this.colorSelectComboBox_Color.Properties.AutoHeight = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.AutoHeight")));
            this.colorSelectComboBox_Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_Color.Properties.Buttons"))))});
            this.colorSelectComboBox_Color.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.AutoComplete")));
            this.colorSelectComboBox_Color.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.BeepOnError")));
            this.colorSelectComboBox_Color.Properties.Mask.EditMask = resources.GetString("colorSelectComboBox_Color.Properties.Mask.EditMask");
            this.colorSelectComboBox_Color.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.IgnoreMaskBlank")));
            this.colorSelectComboBox_Color.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.MaskType")));
            this.colorSelectComboBox_Color.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.PlaceHolder")));
            this.colorSelectComboBox_Color.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.SaveLiteral")));
            this.colorSelectComboBox_Color.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.ShowPlaceHolders")));
            this.colorSelectComboBox_Color.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.Mask.UseMaskAsDisplayFormat")));
            this.colorSelectComboBox_Color.Properties.NullValuePrompt = resources.GetString("colorSelectComboBox_Color.Properties.NullValuePrompt");
            this.colorSelectComboBox_Color.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("colorSelectComboBox_Color.Properties.NullValuePromptShowForEmptyValue")));
            this.colorSelectComboBox_Color.SelectColorNumber = 0;
            // 
            // ModifyAnnInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageComboBoxEdit_Shadow);
            this.Controls.Add(this.imageComboBoxEdit_Strikeline);
            this.Controls.Add(this.imageComboBoxEdit_Underline);
            this.Controls.Add(this.imageComboBoxEdit_Hollow);
            this.Controls.Add(this.imageComboBoxEdit_Bold);
            this.Controls.Add(this.imageComboBoxEdit_Horizontal);
            this.Controls.Add(this.fontSelectComboBox_Font);
            this.Controls.Add(this.spinEdit_Angle);
            this.Controls.Add(this.comboBoxEdit_BackgroudOrOutline);
            this.Controls.Add(this.spinEdit_Width);
            this.Controls.Add(this.spinEdit_Height);
            this.Controls.Add(this.comboBoxEdit_FontStyle);
            this.Controls.Add(this.spinEdit_Space);
            this.Controls.Add(this.colorSelectComboBox_Color);
            this.Controls.Add(this.checkEdit_BackgroudOrOutline);
            this.Controls.Add(this.checkEdit_Horizontal);
            this.Controls.Add(this.checkEdit_Hollow);
            this.Controls.Add(this.checkEdit_FontStyle);
            this.Controls.Add(this.checkEdit_Bold);
            this.Controls.Add(this.checkEdit_Shadow);
            this.Controls.Add(this.checkEdit_Font);
            this.Controls.Add(this.checkEdit_Angle);
            this.Controls.Add(this.checkEdit_Underline);
            this.Controls.Add(this.checkEdit_Height);
            this.Controls.Add(this.checkEdit_Width);
            this.Controls.Add(this.checkEdit_Strikeline);
            this.Controls.Add(this.checkEdit_Space);
            this.Controls.Add(this.checkEdit_Color);
            this.Controls.Add(this.panelControl_Back);
            this.Controls.Add(this.panelControl_Counter);
            this.DoubleBuffered = true;
            this.Name = "ModifyAnnInfo";
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_OutlineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BackExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BackgroudOrOutline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FontStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Space.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OutlineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackgroudOrOutline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Hollow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FontStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Bold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_OutlineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Shadow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Font.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Underline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Strikeline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Space.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Counter)).EndInit();
            this.panelControl_Counter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_OutlineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Back)).EndInit();
            this.panelControl_Back.ResumeLayout(false);
            this.panelControl_Back.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_BackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Bold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Hollow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Underline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Strikeline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Shadow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontSelectComboBox_Font.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RalteTec.Desktop.UI.Controls.FontSelectComboBox fontSelectComboBox_Font;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_OutlineWidth;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_BackExp;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_BackgroudOrOutline;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FontStyle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Space;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_Color;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_OutlineColor;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_BackColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_OutlineColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BackgroudOrOutline;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Horizontal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Hollow;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FontStyle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Bold;
        private DevExpress.XtraEditors.CheckEdit checkEdit_OutlineWidth;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Shadow;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Font;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Angle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BackExp;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Underline;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Height;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BackColor;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Width;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Strikeline;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Space;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Color;
        private DevExpress.XtraEditors.PanelControl panelControl_Counter;
        private DevExpress.XtraEditors.PanelControl panelControl_Back;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Horizontal;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Bold;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Hollow;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Underline;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Strikeline;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Shadow;
    }
}
