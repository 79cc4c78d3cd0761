namespace RalteTec.TDEEditor
{
    partial class ParticleInfoCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl_Texture;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TexBlendType;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TextureRotate;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_TexPath;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl groupControl_Billboard;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_BillboardType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Quota;
        private DevExpress.XtraEditors.GroupControl groupControl_GlobalSetting;
        private DevExpress.XtraEditors.GroupControl groupControl_Size;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VecX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VecY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VecZ;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_UpVecX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_UpVecY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_UpVecZ;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_EmitterType;
        private DevExpress.XtraEditors.LabelControl labelControl16;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParticleInfoCtrl));
            this.groupControl_Texture = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_TexBlendType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_TextureRotate = new DevExpress.XtraEditors.SpinEdit();
            this.buttonEdit_TexPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Billboard = new DevExpress.XtraEditors.GroupControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_BillboardType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_UpVecX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_VecX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_UpVecY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_VecY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_UpVecZ = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_VecZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Quota = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl_Size = new DevExpress.XtraEditors.GroupControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl_GlobalSetting = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_EmitterType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Texture)).BeginInit();
            this.groupControl_Texture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TexBlendType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TextureRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TexPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Billboard)).BeginInit();
            this.groupControl_Billboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BillboardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Quota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).BeginInit();
            this.groupControl_Size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_GlobalSetting)).BeginInit();
            this.groupControl_GlobalSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EmitterType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Texture
            // 
            resources.ApplyResources(this.groupControl_Texture, "groupControl_Texture");
            this.groupControl_Texture.Controls.Add(this.comboBoxEdit_TexBlendType);
            this.groupControl_Texture.Controls.Add(this.spinEdit_TextureRotate);
            this.groupControl_Texture.Controls.Add(this.buttonEdit_TexPath);
            this.groupControl_Texture.Controls.Add(this.labelControl13);
            this.groupControl_Texture.Controls.Add(this.labelControl12);
            this.groupControl_Texture.Controls.Add(this.labelControl11);
            this.groupControl_Texture.Name = "groupControl_Texture";
            // 
            // comboBoxEdit_TexBlendType
            // 
            resources.ApplyResources(this.comboBoxEdit_TexBlendType, "comboBoxEdit_TexBlendType");
            this.comboBoxEdit_TexBlendType.Name = "comboBoxEdit_TexBlendType";
            this.comboBoxEdit_TexBlendType.Properties.AccessibleDescription = ((string)(resources.GetObject("comboBoxEdit_TexBlendType.Properties.AccessibleDescription")));
            this.comboBoxEdit_TexBlendType.Properties.AccessibleName = ((string)(resources.GetObject("comboBoxEdit_TexBlendType.Properties.AccessibleName")));
            this.comboBoxEdit_TexBlendType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_TexBlendType.Properties.AutoHeight")));
            this.comboBoxEdit_TexBlendType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TexBlendType.Properties.Buttons"))))});
            this.comboBoxEdit_TexBlendType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TexBlendType.Properties.Items"),
            resources.GetString("comboBoxEdit_TexBlendType.Properties.Items1"),
            resources.GetString("comboBoxEdit_TexBlendType.Properties.Items2"),
            resources.GetString("comboBoxEdit_TexBlendType.Properties.Items3")});
            this.comboBoxEdit_TexBlendType.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_TexBlendType.Properties.NullValuePrompt");
            this.comboBoxEdit_TexBlendType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_TexBlendType.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_TexBlendType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_TexBlendType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_TexBlendType_SelectedIndexChanged);
            // 
            // spinEdit_TextureRotate
            // 
            resources.ApplyResources(this.spinEdit_TextureRotate, "spinEdit_TextureRotate");
            this.spinEdit_TextureRotate.Name = "spinEdit_TextureRotate";
            this.spinEdit_TextureRotate.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_TextureRotate.Properties.AccessibleDescription")));
            this.spinEdit_TextureRotate.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_TextureRotate.Properties.AccessibleName")));
            this.spinEdit_TextureRotate.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_TextureRotate.Properties.Appearance.GradientMode")));
            this.spinEdit_TextureRotate.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_TextureRotate.Properties.Appearance.Image")));
            this.spinEdit_TextureRotate.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TextureRotate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_TextureRotate.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.AutoHeight")));
            this.spinEdit_TextureRotate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TextureRotate.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_TextureRotate.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.AutoComplete")));
            this.spinEdit_TextureRotate.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.BeepOnError")));
            this.spinEdit_TextureRotate.Properties.Mask.EditMask = resources.GetString("spinEdit_TextureRotate.Properties.Mask.EditMask");
            this.spinEdit_TextureRotate.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_TextureRotate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.MaskType")));
            this.spinEdit_TextureRotate.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.PlaceHolder")));
            this.spinEdit_TextureRotate.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.SaveLiteral")));
            this.spinEdit_TextureRotate.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_TextureRotate.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_TextureRotate.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.spinEdit_TextureRotate.Properties.NullValuePrompt = resources.GetString("spinEdit_TextureRotate.Properties.NullValuePrompt");
            this.spinEdit_TextureRotate.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_TextureRotate.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_TextureRotate.EditValueChanged += new System.EventHandler(this.spinEdit_TextureRotate_EditValueChanged);
            // 
            // buttonEdit_TexPath
            // 
            resources.ApplyResources(this.buttonEdit_TexPath, "buttonEdit_TexPath");
            this.buttonEdit_TexPath.Name = "buttonEdit_TexPath";
            this.buttonEdit_TexPath.Properties.AccessibleDescription = ((string)(resources.GetObject("buttonEdit_TexPath.Properties.AccessibleDescription")));
            this.buttonEdit_TexPath.Properties.AccessibleName = ((string)(resources.GetObject("buttonEdit_TexPath.Properties.AccessibleName")));
            this.buttonEdit_TexPath.Properties.AutoHeight = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.AutoHeight")));
            this.buttonEdit_TexPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_TexPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.AutoComplete")));
            this.buttonEdit_TexPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.BeepOnError")));
            this.buttonEdit_TexPath.Properties.Mask.EditMask = resources.GetString("buttonEdit_TexPath.Properties.Mask.EditMask");
            this.buttonEdit_TexPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.IgnoreMaskBlank")));
            this.buttonEdit_TexPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.MaskType")));
            this.buttonEdit_TexPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.PlaceHolder")));
            this.buttonEdit_TexPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.SaveLiteral")));
            this.buttonEdit_TexPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.ShowPlaceHolders")));
            this.buttonEdit_TexPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.buttonEdit_TexPath.Properties.NullValuePrompt = resources.GetString("buttonEdit_TexPath.Properties.NullValuePrompt");
            this.buttonEdit_TexPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("buttonEdit_TexPath.Properties.NullValuePromptShowForEmptyValue")));
            this.buttonEdit_TexPath.Properties.ReadOnly = true;
            this.buttonEdit_TexPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_TexPath_ButtonClick);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // groupControl_Billboard
            // 
            resources.ApplyResources(this.groupControl_Billboard, "groupControl_Billboard");
            this.groupControl_Billboard.Controls.Add(this.labelControl14);
            this.groupControl_Billboard.Controls.Add(this.labelControl10);
            this.groupControl_Billboard.Controls.Add(this.labelControl3);
            this.groupControl_Billboard.Controls.Add(this.labelControl9);
            this.groupControl_Billboard.Controls.Add(this.comboBoxEdit_BillboardType);
            this.groupControl_Billboard.Controls.Add(this.labelControl2);
            this.groupControl_Billboard.Controls.Add(this.labelControl7);
            this.groupControl_Billboard.Controls.Add(this.labelControl6);
            this.groupControl_Billboard.Controls.Add(this.labelControl1);
            this.groupControl_Billboard.Controls.Add(this.labelControl8);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_UpVecX);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_VecX);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_UpVecY);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_VecY);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_UpVecZ);
            this.groupControl_Billboard.Controls.Add(this.spinEdit_VecZ);
            this.groupControl_Billboard.Name = "groupControl_Billboard";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // comboBoxEdit_BillboardType
            // 
            resources.ApplyResources(this.comboBoxEdit_BillboardType, "comboBoxEdit_BillboardType");
            this.comboBoxEdit_BillboardType.Name = "comboBoxEdit_BillboardType";
            this.comboBoxEdit_BillboardType.Properties.AccessibleDescription = ((string)(resources.GetObject("comboBoxEdit_BillboardType.Properties.AccessibleDescription")));
            this.comboBoxEdit_BillboardType.Properties.AccessibleName = ((string)(resources.GetObject("comboBoxEdit_BillboardType.Properties.AccessibleName")));
            this.comboBoxEdit_BillboardType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_BillboardType.Properties.AutoHeight")));
            this.comboBoxEdit_BillboardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_BillboardType.Properties.Buttons"))))});
            this.comboBoxEdit_BillboardType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_BillboardType.Properties.Items"),
            resources.GetString("comboBoxEdit_BillboardType.Properties.Items1"),
            resources.GetString("comboBoxEdit_BillboardType.Properties.Items2"),
            resources.GetString("comboBoxEdit_BillboardType.Properties.Items3"),
            resources.GetString("comboBoxEdit_BillboardType.Properties.Items4")});
            this.comboBoxEdit_BillboardType.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_BillboardType.Properties.NullValuePrompt");
            this.comboBoxEdit_BillboardType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_BillboardType.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_BillboardType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_BillboardType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_BillboardType_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // spinEdit_UpVecX
            // 
            resources.ApplyResources(this.spinEdit_UpVecX, "spinEdit_UpVecX");
            this.spinEdit_UpVecX.Name = "spinEdit_UpVecX";
            this.spinEdit_UpVecX.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_UpVecX.Properties.AccessibleDescription")));
            this.spinEdit_UpVecX.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_UpVecX.Properties.AccessibleName")));
            this.spinEdit_UpVecX.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_UpVecX.Properties.Appearance.GradientMode")));
            this.spinEdit_UpVecX.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_UpVecX.Properties.Appearance.Image")));
            this.spinEdit_UpVecX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_UpVecX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_UpVecX.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.AutoHeight")));
            this.spinEdit_UpVecX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_UpVecX.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_UpVecX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.AutoComplete")));
            this.spinEdit_UpVecX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.BeepOnError")));
            this.spinEdit_UpVecX.Properties.Mask.EditMask = resources.GetString("spinEdit_UpVecX.Properties.Mask.EditMask");
            this.spinEdit_UpVecX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_UpVecX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.MaskType")));
            this.spinEdit_UpVecX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.PlaceHolder")));
            this.spinEdit_UpVecX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.SaveLiteral")));
            this.spinEdit_UpVecX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_UpVecX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_UpVecX.Properties.NullValuePrompt = resources.GetString("spinEdit_UpVecX.Properties.NullValuePrompt");
            this.spinEdit_UpVecX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_UpVecX.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_UpVecX.Properties.ReadOnly = true;
            this.spinEdit_UpVecX.EditValueChanged += new System.EventHandler(this.spinEdit_UpVecX_EditValueChanged);
            // 
            // spinEdit_VecX
            // 
            resources.ApplyResources(this.spinEdit_VecX, "spinEdit_VecX");
            this.spinEdit_VecX.Name = "spinEdit_VecX";
            this.spinEdit_VecX.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_VecX.Properties.AccessibleDescription")));
            this.spinEdit_VecX.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_VecX.Properties.AccessibleName")));
            this.spinEdit_VecX.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_VecX.Properties.Appearance.GradientMode")));
            this.spinEdit_VecX.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_VecX.Properties.Appearance.Image")));
            this.spinEdit_VecX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VecX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_VecX.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_VecX.Properties.AutoHeight")));
            this.spinEdit_VecX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_VecX.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_VecX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_VecX.Properties.Mask.AutoComplete")));
            this.spinEdit_VecX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_VecX.Properties.Mask.BeepOnError")));
            this.spinEdit_VecX.Properties.Mask.EditMask = resources.GetString("spinEdit_VecX.Properties.Mask.EditMask");
            this.spinEdit_VecX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_VecX.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_VecX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_VecX.Properties.Mask.MaskType")));
            this.spinEdit_VecX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_VecX.Properties.Mask.PlaceHolder")));
            this.spinEdit_VecX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_VecX.Properties.Mask.SaveLiteral")));
            this.spinEdit_VecX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_VecX.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_VecX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_VecX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_VecX.Properties.NullValuePrompt = resources.GetString("spinEdit_VecX.Properties.NullValuePrompt");
            this.spinEdit_VecX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_VecX.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_VecX.Properties.ReadOnly = true;
            this.spinEdit_VecX.EditValueChanged += new System.EventHandler(this.spinEdit_VecX_EditValueChanged);
            // 
            // spinEdit_UpVecY
            // 
            resources.ApplyResources(this.spinEdit_UpVecY, "spinEdit_UpVecY");
            this.spinEdit_UpVecY.Name = "spinEdit_UpVecY";
            this.spinEdit_UpVecY.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_UpVecY.Properties.AccessibleDescription")));
            this.spinEdit_UpVecY.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_UpVecY.Properties.AccessibleName")));
            this.spinEdit_UpVecY.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_UpVecY.Properties.Appearance.GradientMode")));
            this.spinEdit_UpVecY.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_UpVecY.Properties.Appearance.Image")));
            this.spinEdit_UpVecY.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_UpVecY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_UpVecY.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.AutoHeight")));
            this.spinEdit_UpVecY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_UpVecY.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_UpVecY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.AutoComplete")));
            this.spinEdit_UpVecY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.BeepOnError")));
            this.spinEdit_UpVecY.Properties.Mask.EditMask = resources.GetString("spinEdit_UpVecY.Properties.Mask.EditMask");
            this.spinEdit_UpVecY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_UpVecY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.MaskType")));
            this.spinEdit_UpVecY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.PlaceHolder")));
            this.spinEdit_UpVecY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.SaveLiteral")));
            this.spinEdit_UpVecY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_UpVecY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_UpVecY.Properties.NullValuePrompt = resources.GetString("spinEdit_UpVecY.Properties.NullValuePrompt");
            this.spinEdit_UpVecY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_UpVecY.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_UpVecY.Properties.ReadOnly = true;
            this.spinEdit_UpVecY.EditValueChanged += new System.EventHandler(this.spinEdit_UpVecX_EditValueChanged);
            // 
            // spinEdit_VecY
            // 
            resources.ApplyResources(this.spinEdit_VecY, "spinEdit_VecY");
            this.spinEdit_VecY.Name = "spinEdit_VecY";
            this.spinEdit_VecY.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_VecY.Properties.AccessibleDescription")));
            this.spinEdit_VecY.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_VecY.Properties.AccessibleName")));
            this.spinEdit_VecY.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_VecY.Properties.Appearance.GradientMode")));
            this.spinEdit_VecY.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_VecY.Properties.Appearance.Image")));
            this.spinEdit_VecY.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VecY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_VecY.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_VecY.Properties.AutoHeight")));
            this.spinEdit_VecY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_VecY.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_VecY.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_VecY.Properties.Mask.AutoComplete")));
            this.spinEdit_VecY.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_VecY.Properties.Mask.BeepOnError")));
            this.spinEdit_VecY.Properties.Mask.EditMask = resources.GetString("spinEdit_VecY.Properties.Mask.EditMask");
            this.spinEdit_VecY.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_VecY.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_VecY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_VecY.Properties.Mask.MaskType")));
            this.spinEdit_VecY.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_VecY.Properties.Mask.PlaceHolder")));
            this.spinEdit_VecY.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_VecY.Properties.Mask.SaveLiteral")));
            this.spinEdit_VecY.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_VecY.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_VecY.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_VecY.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_VecY.Properties.NullValuePrompt = resources.GetString("spinEdit_VecY.Properties.NullValuePrompt");
            this.spinEdit_VecY.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_VecY.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_VecY.Properties.ReadOnly = true;
            this.spinEdit_VecY.EditValueChanged += new System.EventHandler(this.spinEdit_VecX_EditValueChanged);
            // 
            // spinEdit_UpVecZ
            // 
            resources.ApplyResources(this.spinEdit_UpVecZ, "spinEdit_UpVecZ");
            this.spinEdit_UpVecZ.Name = "spinEdit_UpVecZ";
            this.spinEdit_UpVecZ.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_UpVecZ.Properties.AccessibleDescription")));
            this.spinEdit_UpVecZ.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_UpVecZ.Properties.AccessibleName")));
            this.spinEdit_UpVecZ.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_UpVecZ.Properties.Appearance.GradientMode")));
            this.spinEdit_UpVecZ.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_UpVecZ.Properties.Appearance.Image")));
            this.spinEdit_UpVecZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_UpVecZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_UpVecZ.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.AutoHeight")));
            this.spinEdit_UpVecZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_UpVecZ.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_UpVecZ.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.AutoComplete")));
            this.spinEdit_UpVecZ.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.BeepOnError")));
            this.spinEdit_UpVecZ.Properties.Mask.EditMask = resources.GetString("spinEdit_UpVecZ.Properties.Mask.EditMask");
            this.spinEdit_UpVecZ.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_UpVecZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.MaskType")));
            this.spinEdit_UpVecZ.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.PlaceHolder")));
            this.spinEdit_UpVecZ.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.SaveLiteral")));
            this.spinEdit_UpVecZ.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_UpVecZ.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_UpVecZ.Properties.NullValuePrompt = resources.GetString("spinEdit_UpVecZ.Properties.NullValuePrompt");
            this.spinEdit_UpVecZ.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_UpVecZ.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_UpVecZ.Properties.ReadOnly = true;
            this.spinEdit_UpVecZ.EditValueChanged += new System.EventHandler(this.spinEdit_UpVecX_EditValueChanged);
            // 
            // spinEdit_VecZ
            // 
            resources.ApplyResources(this.spinEdit_VecZ, "spinEdit_VecZ");
            this.spinEdit_VecZ.Name = "spinEdit_VecZ";
            this.spinEdit_VecZ.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_VecZ.Properties.AccessibleDescription")));
            this.spinEdit_VecZ.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_VecZ.Properties.AccessibleName")));
            this.spinEdit_VecZ.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_VecZ.Properties.Appearance.GradientMode")));
            this.spinEdit_VecZ.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_VecZ.Properties.Appearance.Image")));
            this.spinEdit_VecZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VecZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_VecZ.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.AutoHeight")));
            this.spinEdit_VecZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_VecZ.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_VecZ.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_VecZ.Properties.Mask.AutoComplete")));
            this.spinEdit_VecZ.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.Mask.BeepOnError")));
            this.spinEdit_VecZ.Properties.Mask.EditMask = resources.GetString("spinEdit_VecZ.Properties.Mask.EditMask");
            this.spinEdit_VecZ.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_VecZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_VecZ.Properties.Mask.MaskType")));
            this.spinEdit_VecZ.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_VecZ.Properties.Mask.PlaceHolder")));
            this.spinEdit_VecZ.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.Mask.SaveLiteral")));
            this.spinEdit_VecZ.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_VecZ.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_VecZ.Properties.NullValuePrompt = resources.GetString("spinEdit_VecZ.Properties.NullValuePrompt");
            this.spinEdit_VecZ.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_VecZ.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_VecZ.Properties.ReadOnly = true;
            this.spinEdit_VecZ.EditValueChanged += new System.EventHandler(this.spinEdit_VecX_EditValueChanged);
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // spinEdit_Quota
            // 
            resources.ApplyResources(this.spinEdit_Quota, "spinEdit_Quota");
            this.spinEdit_Quota.Name = "spinEdit_Quota";
            this.spinEdit_Quota.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_Quota.Properties.AccessibleDescription")));
            this.spinEdit_Quota.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_Quota.Properties.AccessibleName")));
            this.spinEdit_Quota.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Quota.Properties.Appearance.GradientMode")));
            this.spinEdit_Quota.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Quota.Properties.Appearance.Image")));
            this.spinEdit_Quota.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Quota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Quota.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Quota.Properties.AutoHeight")));
            this.spinEdit_Quota.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Quota.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinEdit_Quota.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEdit_Quota.Properties.Mask.AutoComplete")));
            this.spinEdit_Quota.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEdit_Quota.Properties.Mask.BeepOnError")));
            this.spinEdit_Quota.Properties.Mask.EditMask = resources.GetString("spinEdit_Quota.Properties.Mask.EditMask");
            this.spinEdit_Quota.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEdit_Quota.Properties.Mask.IgnoreMaskBlank")));
            this.spinEdit_Quota.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Quota.Properties.Mask.MaskType")));
            this.spinEdit_Quota.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEdit_Quota.Properties.Mask.PlaceHolder")));
            this.spinEdit_Quota.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEdit_Quota.Properties.Mask.SaveLiteral")));
            this.spinEdit_Quota.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEdit_Quota.Properties.Mask.ShowPlaceHolders")));
            this.spinEdit_Quota.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEdit_Quota.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEdit_Quota.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.spinEdit_Quota.Properties.NullValuePrompt = resources.GetString("spinEdit_Quota.Properties.NullValuePrompt");
            this.spinEdit_Quota.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Quota.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Quota.EditValueChanged += new System.EventHandler(this.spinEdit_Quota_EditValueChanged);
            // 
            // groupControl_Size
            // 
            resources.ApplyResources(this.groupControl_Size, "groupControl_Size");
            this.groupControl_Size.Controls.Add(this.labelControl5);
            this.groupControl_Size.Controls.Add(this.labelControl4);
            this.groupControl_Size.Controls.Add(this.spinEdit_Height);
            this.groupControl_Size.Controls.Add(this.spinEdit_Width);
            this.groupControl_Size.Name = "groupControl_Size";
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
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_Height.Properties.AccessibleDescription")));
            this.spinEdit_Height.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_Height.Properties.AccessibleName")));
            this.spinEdit_Height.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Height.Properties.Appearance.GradientMode")));
            this.spinEdit_Height.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Height.Properties.Appearance.Image")));
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Height.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Height.Properties.AutoHeight")));
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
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
            1410065408,
            2,
            0,
            0});
            this.spinEdit_Height.Properties.NullValuePrompt = resources.GetString("spinEdit_Height.Properties.NullValuePrompt");
            this.spinEdit_Height.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Height.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.AccessibleDescription = ((string)(resources.GetObject("spinEdit_Width.Properties.AccessibleDescription")));
            this.spinEdit_Width.Properties.AccessibleName = ((string)(resources.GetObject("spinEdit_Width.Properties.AccessibleName")));
            this.spinEdit_Width.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEdit_Width.Properties.Appearance.GradientMode")));
            this.spinEdit_Width.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("spinEdit_Width.Properties.Appearance.Image")));
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.spinEdit_Width.Properties.AutoHeight = ((bool)(resources.GetObject("spinEdit_Width.Properties.AutoHeight")));
            this.spinEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Width.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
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
            1410065408,
            2,
            0,
            0});
            this.spinEdit_Width.Properties.NullValuePrompt = resources.GetString("spinEdit_Width.Properties.NullValuePrompt");
            this.spinEdit_Width.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEdit_Width.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEdit_Width.EditValueChanged += new System.EventHandler(this.spinEdit_Width_EditValueChanged);
            // 
            // groupControl_GlobalSetting
            // 
            resources.ApplyResources(this.groupControl_GlobalSetting, "groupControl_GlobalSetting");
            this.groupControl_GlobalSetting.Controls.Add(this.comboBoxEdit_EmitterType);
            this.groupControl_GlobalSetting.Controls.Add(this.labelControl16);
            this.groupControl_GlobalSetting.Controls.Add(this.labelControl15);
            this.groupControl_GlobalSetting.Controls.Add(this.spinEdit_Quota);
            this.groupControl_GlobalSetting.Name = "groupControl_GlobalSetting";
            // 
            // comboBoxEdit_EmitterType
            // 
            resources.ApplyResources(this.comboBoxEdit_EmitterType, "comboBoxEdit_EmitterType");
            this.comboBoxEdit_EmitterType.Name = "comboBoxEdit_EmitterType";
            this.comboBoxEdit_EmitterType.Properties.AccessibleDescription = ((string)(resources.GetObject("comboBoxEdit_EmitterType.Properties.AccessibleDescription")));
            this.comboBoxEdit_EmitterType.Properties.AccessibleName = ((string)(resources.GetObject("comboBoxEdit_EmitterType.Properties.AccessibleName")));
            this.comboBoxEdit_EmitterType.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_EmitterType.Properties.AutoHeight")));
            this.comboBoxEdit_EmitterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_EmitterType.Properties.Buttons"))))});
            this.comboBoxEdit_EmitterType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_EmitterType.Properties.Items"),
            resources.GetString("comboBoxEdit_EmitterType.Properties.Items1")});
            this.comboBoxEdit_EmitterType.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_EmitterType.Properties.NullValuePrompt");
            this.comboBoxEdit_EmitterType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_EmitterType.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_EmitterType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_EmitterType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_EmitterType_SelectedIndexChanged);
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Billboard);
            this.Controls.Add(this.groupControl_GlobalSetting);
            this.Controls.Add(this.groupControl_Texture);
            this.Controls.Add(this.groupControl_Size);
            this.Name = "ParticleInfoCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Texture)).EndInit();
            this.groupControl_Texture.ResumeLayout(false);
            this.groupControl_Texture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TexBlendType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TextureRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_TexPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Billboard)).EndInit();
            this.groupControl_Billboard.ResumeLayout(false);
            this.groupControl_Billboard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BillboardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_UpVecZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VecZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Quota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).EndInit();
            this.groupControl_Size.ResumeLayout(false);
            this.groupControl_Size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_GlobalSetting)).EndInit();
            this.groupControl_GlobalSetting.ResumeLayout(false);
            this.groupControl_GlobalSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EmitterType.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
