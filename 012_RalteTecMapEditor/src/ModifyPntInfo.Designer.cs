namespace RalteTec.MapEditor
{
    partial class ModifyPntInfo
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyPntInfo));
            this.symbolSelectButton_PntSignNo = new RalteTec.Desktop.UI.Controls.SymbolSelectButton();
            this.checkEdit_VariableWidth2 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_VariableWidth2 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_PntSignNo = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_VariableWidth1 = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_Height = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_VariableColor2 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_PenWidth = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_Width = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_VariableColor1 = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_PenWidth = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_VariableWidth1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Color = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Angle = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.colorSelectComboBox_Color = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_VariableColor1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_VariableColor2 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.checkEdit_Ovrpnt = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEdit_Ovrpnt = new DevExpress.XtraEditors.ImageComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_PntSignNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntSignNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PenWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ovrpnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Ovrpnt.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // symbolSelectButton_PntSignNo
            // 
            resources.ApplyResources(this.symbolSelectButton_PntSignNo, "symbolSelectButton_PntSignNo");
            this.symbolSelectButton_PntSignNo.Name = "symbolSelectButton_PntSignNo";
            this.symbolSelectButton_PntSignNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.symbolSelectButton_PntSignNo.Properties.Mask.EditMask = resources.GetString("symbolSelectButton_PntSignNo.Properties.Mask.EditMask");
            this.symbolSelectButton_PntSignNo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("symbolSelectButton_PntSignNo.Properties.Mask.IgnoreMaskBlank")));
            this.symbolSelectButton_PntSignNo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("symbolSelectButton_PntSignNo.Properties.Mask.MaskType")));
            this.symbolSelectButton_PntSignNo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("symbolSelectButton_PntSignNo.Properties.Mask.UseMaskAsDisplayFormat")));
            this.symbolSelectButton_PntSignNo.SelectSymbolNumber = -1;
            this.symbolSelectButton_PntSignNo.SelectSymbolSubNumber = -1;
            // 
            // checkEdit_VariableWidth2
            // 
            resources.ApplyResources(this.checkEdit_VariableWidth2, "checkEdit_VariableWidth2");
            this.checkEdit_VariableWidth2.Name = "checkEdit_VariableWidth2";
            this.checkEdit_VariableWidth2.Properties.AutoWidth = true;
            this.checkEdit_VariableWidth2.Properties.Caption = resources.GetString("checkEdit_VariableWidth2.Properties.Caption");
            this.checkEdit_VariableWidth2.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_VariableWidth2
            // 
            resources.ApplyResources(this.spinEdit_VariableWidth2, "spinEdit_VariableWidth2");
            this.spinEdit_VariableWidth2.Name = "spinEdit_VariableWidth2";
            this.spinEdit_VariableWidth2.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariableWidth2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariableWidth2.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            // 
            // checkEdit_PntSignNo
            // 
            resources.ApplyResources(this.checkEdit_PntSignNo, "checkEdit_PntSignNo");
            this.checkEdit_PntSignNo.Name = "checkEdit_PntSignNo";
            this.checkEdit_PntSignNo.Properties.AutoWidth = true;
            this.checkEdit_PntSignNo.Properties.Caption = resources.GetString("checkEdit_PntSignNo.Properties.Caption");
            this.checkEdit_PntSignNo.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_VariableWidth1
            // 
            resources.ApplyResources(this.spinEdit_VariableWidth1, "spinEdit_VariableWidth1");
            this.spinEdit_VariableWidth1.Name = "spinEdit_VariableWidth1";
            this.spinEdit_VariableWidth1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_VariableWidth1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_VariableWidth1.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            // 
            // checkEdit_Height
            // 
            resources.ApplyResources(this.checkEdit_Height, "checkEdit_Height");
            this.checkEdit_Height.Name = "checkEdit_Height";
            this.checkEdit_Height.Properties.AutoWidth = true;
            this.checkEdit_Height.Properties.Caption = resources.GetString("checkEdit_Height.Properties.Caption");
            this.checkEdit_Height.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // checkEdit_VariableColor2
            // 
            resources.ApplyResources(this.checkEdit_VariableColor2, "checkEdit_VariableColor2");
            this.checkEdit_VariableColor2.Name = "checkEdit_VariableColor2";
            this.checkEdit_VariableColor2.Properties.AutoWidth = true;
            this.checkEdit_VariableColor2.Properties.Caption = resources.GetString("checkEdit_VariableColor2.Properties.Caption");
            this.checkEdit_VariableColor2.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_PenWidth
            // 
            resources.ApplyResources(this.spinEdit_PenWidth, "spinEdit_PenWidth");
            this.spinEdit_PenWidth.Name = "spinEdit_PenWidth";
            this.spinEdit_PenWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PenWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PenWidth.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            // 
            // checkEdit_Width
            // 
            resources.ApplyResources(this.checkEdit_Width, "checkEdit_Width");
            this.checkEdit_Width.Name = "checkEdit_Width";
            this.checkEdit_Width.Properties.AutoWidth = true;
            this.checkEdit_Width.Properties.Caption = resources.GetString("checkEdit_Width.Properties.Caption");
            this.checkEdit_Width.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // checkEdit_VariableColor1
            // 
            resources.ApplyResources(this.checkEdit_VariableColor1, "checkEdit_VariableColor1");
            this.checkEdit_VariableColor1.Name = "checkEdit_VariableColor1";
            this.checkEdit_VariableColor1.Properties.AutoWidth = true;
            this.checkEdit_VariableColor1.Properties.Caption = resources.GetString("checkEdit_VariableColor1.Properties.Caption");
            this.checkEdit_VariableColor1.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_Angle
            // 
            resources.ApplyResources(this.spinEdit_Angle, "spinEdit_Angle");
            this.spinEdit_Angle.Name = "spinEdit_Angle";
            this.spinEdit_Angle.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Angle.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Angle.Properties.MaxValue = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // checkEdit_PenWidth
            // 
            resources.ApplyResources(this.checkEdit_PenWidth, "checkEdit_PenWidth");
            this.checkEdit_PenWidth.Name = "checkEdit_PenWidth";
            this.checkEdit_PenWidth.Properties.AutoWidth = true;
            this.checkEdit_PenWidth.Properties.Caption = resources.GetString("checkEdit_PenWidth.Properties.Caption");
            this.checkEdit_PenWidth.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            // 
            // checkEdit_VariableWidth1
            // 
            resources.ApplyResources(this.checkEdit_VariableWidth1, "checkEdit_VariableWidth1");
            this.checkEdit_VariableWidth1.Name = "checkEdit_VariableWidth1";
            this.checkEdit_VariableWidth1.Properties.AutoWidth = true;
            this.checkEdit_VariableWidth1.Properties.Caption = resources.GetString("checkEdit_VariableWidth1.Properties.Caption");
            this.checkEdit_VariableWidth1.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // checkEdit_Color
            // 
            resources.ApplyResources(this.checkEdit_Color, "checkEdit_Color");
            this.checkEdit_Color.Name = "checkEdit_Color";
            this.checkEdit_Color.Properties.AutoWidth = true;
            this.checkEdit_Color.Properties.Caption = resources.GetString("checkEdit_Color.Properties.Caption");
            this.checkEdit_Color.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // checkEdit_Angle
            // 
            resources.ApplyResources(this.checkEdit_Angle, "checkEdit_Angle");
            this.checkEdit_Angle.Name = "checkEdit_Angle";
            this.checkEdit_Angle.Properties.AutoWidth = true;
            this.checkEdit_Angle.Properties.Caption = resources.GetString("checkEdit_Angle.Properties.Caption");
            this.checkEdit_Angle.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            // 
            // colorSelectComboBox_Color
            // 
            resources.ApplyResources(this.colorSelectComboBox_Color, "colorSelectComboBox_Color");
            this.colorSelectComboBox_Color.Name = "colorSelectComboBox_Color";
            this.colorSelectComboBox_Color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_Color.Properties.Buttons"))))});
            this.colorSelectComboBox_Color.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_VariableColor1
            // 
            resources.ApplyResources(this.colorSelectComboBox_VariableColor1, "colorSelectComboBox_VariableColor1");
            this.colorSelectComboBox_VariableColor1.Name = "colorSelectComboBox_VariableColor1";
            this.colorSelectComboBox_VariableColor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_VariableColor1.Properties.Buttons"))))});
            this.colorSelectComboBox_VariableColor1.SelectColorNumber = 0;
            // 
            // colorSelectComboBox_VariableColor2
            // 
            resources.ApplyResources(this.colorSelectComboBox_VariableColor2, "colorSelectComboBox_VariableColor2");
            this.colorSelectComboBox_VariableColor2.Name = "colorSelectComboBox_VariableColor2";
            this.colorSelectComboBox_VariableColor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_VariableColor2.Properties.Buttons"))))});
            this.colorSelectComboBox_VariableColor2.SelectColorNumber = 0;
            // 
            // checkEdit_Ovrpnt
            // 
            resources.ApplyResources(this.checkEdit_Ovrpnt, "checkEdit_Ovrpnt");
            this.checkEdit_Ovrpnt.Name = "checkEdit_Ovrpnt";
            this.checkEdit_Ovrpnt.Properties.AutoWidth = true;
            this.checkEdit_Ovrpnt.Properties.Caption = resources.GetString("checkEdit_Ovrpnt.Properties.Caption");
            this.checkEdit_Ovrpnt.CheckedChanged += new System.EventHandler(this.pntCheckEdit_CheckedChanged);
            // 
            // imageComboBoxEdit_Ovrpnt
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Ovrpnt, "imageComboBoxEdit_Ovrpnt");
            this.imageComboBoxEdit_Ovrpnt.Name = "imageComboBoxEdit_Ovrpnt";
            this.imageComboBoxEdit_Ovrpnt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Buttons"))))});
            this.imageComboBoxEdit_Ovrpnt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.Items"), resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items1"), ((int)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("imageComboBoxEdit_Ovrpnt.Properties.Items3"), resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items4"), ((int)(resources.GetObject("imageComboBoxEdit_Ovrpnt.Properties.Items5"))))});
            // 
            // ModifyPntInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageComboBoxEdit_Ovrpnt);
            this.Controls.Add(this.checkEdit_Ovrpnt);
            this.Controls.Add(this.symbolSelectButton_PntSignNo);
            this.Controls.Add(this.spinEdit_VariableWidth2);
            this.Controls.Add(this.spinEdit_VariableWidth1);
            this.Controls.Add(this.spinEdit_PenWidth);
            this.Controls.Add(this.spinEdit_Angle);
            this.Controls.Add(this.spinEdit_Width);
            this.Controls.Add(this.spinEdit_Height);
            this.Controls.Add(this.colorSelectComboBox_Color);
            this.Controls.Add(this.colorSelectComboBox_VariableColor1);
            this.Controls.Add(this.colorSelectComboBox_VariableColor2);
            this.Controls.Add(this.checkEdit_VariableWidth2);
            this.Controls.Add(this.checkEdit_PntSignNo);
            this.Controls.Add(this.checkEdit_Height);
            this.Controls.Add(this.checkEdit_VariableColor2);
            this.Controls.Add(this.checkEdit_Width);
            this.Controls.Add(this.checkEdit_VariableColor1);
            this.Controls.Add(this.checkEdit_PenWidth);
            this.Controls.Add(this.checkEdit_VariableWidth1);
            this.Controls.Add(this.checkEdit_Color);
            this.Controls.Add(this.checkEdit_Angle);
            this.DoubleBuffered = true;
            this.Name = "ModifyPntInfo";
            ((System.ComponentModel.ISupportInitialize)(this.symbolSelectButton_PntSignNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PntSignNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_VariableWidth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PenWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_VariableWidth1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_Color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VariableColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ovrpnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Ovrpnt.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RalteTec.Desktop.UI.Controls.SymbolSelectButton symbolSelectButton_PntSignNo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableWidth2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariableWidth2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PntSignNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VariableWidth1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Height;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableColor2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PenWidth;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Width;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableColor1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_PenWidth;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.CheckEdit checkEdit_VariableWidth1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Color;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Angle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_Color;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VariableColor1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VariableColor2;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ovrpnt;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Ovrpnt;
    }
}
