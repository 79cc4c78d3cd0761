namespace RalteTec.TDEEditor
{
    partial class SunLightInfoForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SunLightInfoForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit1 = new DevExpress.XtraEditors.TimeEdit();
            this.comboBoxEdit_TimeZone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_IsPlaneMode = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_IsUseAmbient = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Altitude = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Azimuth = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimeZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsPlaneMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsUseAmbient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Altitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Azimuth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.dateEdit1);
            this.groupControl1.Controls.Add(this.timeEdit1);
            this.groupControl1.Controls.Add(this.comboBoxEdit_TimeZone);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // dateEdit1
            // 
            resources.ApplyResources(this.dateEdit1, "dateEdit1");
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.AccessibleDescription = resources.GetString("dateEdit1.Properties.AccessibleDescription");
            this.dateEdit1.Properties.AccessibleName = resources.GetString("dateEdit1.Properties.AccessibleName");
            this.dateEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("dateEdit1.Properties.AutoHeight")));
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit1.Properties.Buttons"))))});
            this.dateEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEdit1.Properties.Mask.AutoComplete")));
            this.dateEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEdit1.Properties.Mask.BeepOnError")));
            this.dateEdit1.Properties.Mask.EditMask = resources.GetString("dateEdit1.Properties.Mask.EditMask");
            this.dateEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.dateEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEdit1.Properties.Mask.MaskType")));
            this.dateEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEdit1.Properties.Mask.PlaceHolder")));
            this.dateEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEdit1.Properties.Mask.SaveLiteral")));
            this.dateEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEdit1.Properties.Mask.ShowPlaceHolders")));
            this.dateEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.dateEdit1.Properties.MaxValue = new System.DateTime(3000, 12, 31, 0, 0, 0, 0);
            this.dateEdit1.Properties.MinValue = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateEdit1.Properties.NullValuePrompt = resources.GetString("dateEdit1.Properties.NullValuePrompt");
            this.dateEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.dateEdit1.Properties.VistaTimeProperties.AccessibleDescription = resources.GetString("dateEdit1.Properties.VistaTimeProperties.AccessibleDescription");
            this.dateEdit1.Properties.VistaTimeProperties.AccessibleName = resources.GetString("dateEdit1.Properties.VistaTimeProperties.AccessibleName");
            this.dateEdit1.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.AutoHeight")));
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Properties.VistaTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.AutoComplete")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.BeepOnError")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("dateEdit1.Properties.VistaTimeProperties.Mask.EditMask");
            this.dateEdit1.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.MaskType")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.PlaceHolder")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.SaveLiteral")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
            this.dateEdit1.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.Mask.UseMaskAsDisplayFormat")));
            this.dateEdit1.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("dateEdit1.Properties.VistaTimeProperties.NullValuePrompt");
            this.dateEdit1.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("dateEdit1.Properties.VistaTimeProperties.NullValuePromptShowForEmptyValue")));
            this.dateEdit1.EditValueChanged += new System.EventHandler(this.dateEdit1_EditValueChanged);
            // 
            // timeEdit1
            // 
            resources.ApplyResources(this.timeEdit1, "timeEdit1");
            this.timeEdit1.Name = "timeEdit1";
            this.timeEdit1.Properties.AccessibleDescription = resources.GetString("timeEdit1.Properties.AccessibleDescription");
            this.timeEdit1.Properties.AccessibleName = resources.GetString("timeEdit1.Properties.AccessibleName");
            this.timeEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("timeEdit1.Properties.AutoHeight")));
            this.timeEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("timeEdit1.Properties.Mask.AutoComplete")));
            this.timeEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("timeEdit1.Properties.Mask.BeepOnError")));
            this.timeEdit1.Properties.Mask.EditMask = resources.GetString("timeEdit1.Properties.Mask.EditMask");
            this.timeEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("timeEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.timeEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("timeEdit1.Properties.Mask.MaskType")));
            this.timeEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("timeEdit1.Properties.Mask.PlaceHolder")));
            this.timeEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("timeEdit1.Properties.Mask.SaveLiteral")));
            this.timeEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("timeEdit1.Properties.Mask.ShowPlaceHolders")));
            this.timeEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("timeEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.timeEdit1.Properties.NullValuePrompt = resources.GetString("timeEdit1.Properties.NullValuePrompt");
            this.timeEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("timeEdit1.Properties.NullValuePromptShowForEmptyValue")));
            this.timeEdit1.EditValueChanged += new System.EventHandler(this.timeEdit1_EditValueChanged);
            // 
            // comboBoxEdit_TimeZone
            // 
            resources.ApplyResources(this.comboBoxEdit_TimeZone, "comboBoxEdit_TimeZone");
            this.comboBoxEdit_TimeZone.Name = "comboBoxEdit_TimeZone";
            this.comboBoxEdit_TimeZone.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_TimeZone.Properties.AccessibleDescription");
            this.comboBoxEdit_TimeZone.Properties.AccessibleName = resources.GetString("comboBoxEdit_TimeZone.Properties.AccessibleName");
            this.comboBoxEdit_TimeZone.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_TimeZone.Properties.AutoHeight")));
            this.comboBoxEdit_TimeZone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TimeZone.Properties.Buttons"))))});
            this.comboBoxEdit_TimeZone.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items1"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items2"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items3"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items4"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items5"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items6"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items7"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items8"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items9"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items10"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items11"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items12"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items13"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items14"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items15"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items16"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items17"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items18"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items19"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items20"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items21"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items22"),
            resources.GetString("comboBoxEdit_TimeZone.Properties.Items23")});
            this.comboBoxEdit_TimeZone.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_TimeZone.Properties.NullValuePrompt");
            this.comboBoxEdit_TimeZone.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_TimeZone.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_TimeZone.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TimeZone_SelectedIndexChanged);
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
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.checkEdit_IsPlaneMode);
            this.groupControl2.Controls.Add(this.checkEdit_IsUseAmbient);
            this.groupControl2.Controls.Add(this.spinEdit_Altitude);
            this.groupControl2.Controls.Add(this.spinEdit_Azimuth);
            this.groupControl2.Name = "groupControl2";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // checkEdit_IsPlaneMode
            // 
            resources.ApplyResources(this.checkEdit_IsPlaneMode, "checkEdit_IsPlaneMode");
            this.checkEdit_IsPlaneMode.Name = "checkEdit_IsPlaneMode";
            this.checkEdit_IsPlaneMode.Properties.AccessibleDescription = resources.GetString("checkEdit_IsPlaneMode.Properties.AccessibleDescription");
            this.checkEdit_IsPlaneMode.Properties.AccessibleName = resources.GetString("checkEdit_IsPlaneMode.Properties.AccessibleName");
            this.checkEdit_IsPlaneMode.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_IsPlaneMode.Properties.AutoHeight")));
            this.checkEdit_IsPlaneMode.Properties.AutoWidth = true;
            this.checkEdit_IsPlaneMode.Properties.Caption = resources.GetString("checkEdit_IsPlaneMode.Properties.Caption");
            this.checkEdit_IsPlaneMode.Properties.DisplayValueChecked = resources.GetString("checkEdit_IsPlaneMode.Properties.DisplayValueChecked");
            this.checkEdit_IsPlaneMode.Properties.DisplayValueGrayed = resources.GetString("checkEdit_IsPlaneMode.Properties.DisplayValueGrayed");
            this.checkEdit_IsPlaneMode.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_IsPlaneMode.Properties.DisplayValueUnchecked");
            this.checkEdit_IsPlaneMode.CheckedChanged += new System.EventHandler(this.checkEdit_IsPlaneMode_CheckedChanged);
            // 
            // checkEdit_IsUseAmbient
            // 
            resources.ApplyResources(this.checkEdit_IsUseAmbient, "checkEdit_IsUseAmbient");
            this.checkEdit_IsUseAmbient.Name = "checkEdit_IsUseAmbient";
            this.checkEdit_IsUseAmbient.Properties.AccessibleDescription = resources.GetString("checkEdit_IsUseAmbient.Properties.AccessibleDescription");
            this.checkEdit_IsUseAmbient.Properties.AccessibleName = resources.GetString("checkEdit_IsUseAmbient.Properties.AccessibleName");
            this.checkEdit_IsUseAmbient.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_IsUseAmbient.Properties.AutoHeight")));
            this.checkEdit_IsUseAmbient.Properties.AutoWidth = true;
            this.checkEdit_IsUseAmbient.Properties.Caption = resources.GetString("checkEdit_IsUseAmbient.Properties.Caption");
            this.checkEdit_IsUseAmbient.Properties.DisplayValueChecked = resources.GetString("checkEdit_IsUseAmbient.Properties.DisplayValueChecked");
            this.checkEdit_IsUseAmbient.Properties.DisplayValueGrayed = resources.GetString("checkEdit_IsUseAmbient.Properties.DisplayValueGrayed");
            this.checkEdit_IsUseAmbient.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_IsUseAmbient.Properties.DisplayValueUnchecked");
            this.checkEdit_IsUseAmbient.CheckedChanged += new System.EventHandler(this.checkEdit_IsUseAmbient_CheckedChanged);
            // 
            // spinEdit_Altitude
            // 
            resources.ApplyResources(this.spinEdit_Altitude, "spinEdit_Altitude");
            this.spinEdit_Altitude.Name = "spinEdit_Altitude";
            this.spinEdit_Altitude.Properties.AccessibleDescription = resources.GetString("spinEdit_Altitude.Properties.AccessibleDescription");
            this.spinEdit_Altitude.Properties.AccessibleName = resources.GetString("spinEdit_Altitude.Properties.AccessibleName");
            this.spinEdit_Altitude.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Altitude.Properties.Appearance.GradientMode")));
            this.spinEdit_Altitude.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Altitude.Properties.Appearance.Image")));
            this.spinEdit_Altitude.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Altitude.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Altitude.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.AutoHeight")));
            this.spinEdit_Altitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Altitude.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Altitude.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_Altitude.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Altitude.Properties.Mask.AutoComplete")));
            this.spinEdit_Altitude.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.Mask.BeepOnError")));
            this.spinEdit_Altitude.Properties.Mask.EditMask = resources.GetString("spinEdit_Altitude.Properties.Mask.EditMask");
            this.spinEdit_Altitude.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Altitude.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Altitude.Properties.Mask.MaskType")));
            this.spinEdit_Altitude.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Altitude.Properties.Mask.PlaceHolder")));
            this.spinEdit_Altitude.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.Mask.SaveLiteral")));
            this.spinEdit_Altitude.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Altitude.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Altitude.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.spinEdit_Altitude.Properties.NullValuePrompt = resources.GetString("spinEdit_Altitude.Properties.NullValuePrompt");
            this.spinEdit_Altitude.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Altitude.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Altitude.EditValueChanged += new System.EventHandler(this.spinEdit_Altitude_EditValueChanged);
            // 
            // spinEdit_Azimuth
            // 
            resources.ApplyResources(this.spinEdit_Azimuth, "spinEdit_Azimuth");
            this.spinEdit_Azimuth.Name = "spinEdit_Azimuth";
            this.spinEdit_Azimuth.Properties.AccessibleDescription = resources.GetString("spinEdit_Azimuth.Properties.AccessibleDescription");
            this.spinEdit_Azimuth.Properties.AccessibleName = resources.GetString("spinEdit_Azimuth.Properties.AccessibleName");
            this.spinEdit_Azimuth.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Azimuth.Properties.Appearance.GradientMode")));
            this.spinEdit_Azimuth.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Azimuth.Properties.Appearance.Image")));
            this.spinEdit_Azimuth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Azimuth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Azimuth.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.AutoHeight")));
            this.spinEdit_Azimuth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Azimuth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Azimuth.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_Azimuth.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.AutoComplete")));
            this.spinEdit_Azimuth.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.BeepOnError")));
            this.spinEdit_Azimuth.Properties.Mask.EditMask = resources.GetString("spinEdit_Azimuth.Properties.Mask.EditMask");
            this.spinEdit_Azimuth.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Azimuth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.MaskType")));
            this.spinEdit_Azimuth.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.PlaceHolder")));
            this.spinEdit_Azimuth.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.SaveLiteral")));
            this.spinEdit_Azimuth.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Azimuth.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Azimuth.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spinEdit_Azimuth.Properties.NullValuePrompt = resources.GetString("spinEdit_Azimuth.Properties.NullValuePrompt");
            this.spinEdit_Azimuth.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Azimuth.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Azimuth.EditValueChanged += new System.EventHandler(this.spinEdit_Azimuth_EditValueChanged);
            // 
            // SunLightInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SunLightInfoForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SunLightInfoForm_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SunLightInfoForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimeZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsPlaneMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsUseAmbient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Altitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Azimuth.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TimeZone;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.TimeEdit timeEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsPlaneMode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsUseAmbient;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Altitude;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Azimuth;



    }
}
