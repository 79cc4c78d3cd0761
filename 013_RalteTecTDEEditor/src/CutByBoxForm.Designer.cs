namespace RalteTec.TDEEditor
{
    partial class CutByBoxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutByBoxForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Y = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_X = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Z = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.ztBarContainerEdit_PntZ = new ZTBarContainerEdit();
            this.ztBarContainerEdit_PntY = new ZTBarContainerEdit();
            this.ztBarContainerEdit_PntX = new ZTBarContainerEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_Result2 = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit_Result1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cut = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.ztBarContainerEdit_Width = new ZTBarContainerEdit();
            this.ztBarContainerEdit_Length = new ZTBarContainerEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Length.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit_Y);
            this.groupControl1.Controls.Add(this.checkEdit_X);
            this.groupControl1.Controls.Add(this.checkEdit_Z);
            this.groupControl1.Name = "groupControl1";
            // 
            // checkEdit_Y
            // 
            resources.ApplyResources(this.checkEdit_Y, "checkEdit_Y");
            this.checkEdit_Y.Name = "checkEdit_Y";
            this.checkEdit_Y.Properties.AutoWidth = true;
            this.checkEdit_Y.Properties.Caption = resources.GetString("checkEdit_Y.Properties.Caption");
            this.checkEdit_Y.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Y.Properties.RadioGroupIndex = 0;
            this.checkEdit_Y.TabStop = false;
            this.checkEdit_Y.CheckedChanged += new System.EventHandler(this.ckEdit_X_CheckedChanged);
            // 
            // checkEdit_X
            // 
            resources.ApplyResources(this.checkEdit_X, "checkEdit_X");
            this.checkEdit_X.Name = "checkEdit_X";
            this.checkEdit_X.Properties.AutoWidth = true;
            this.checkEdit_X.Properties.Caption = resources.GetString("checkEdit_X.Properties.Caption");
            this.checkEdit_X.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_X.Properties.RadioGroupIndex = 0;
            this.checkEdit_X.TabStop = false;
            this.checkEdit_X.CheckedChanged += new System.EventHandler(this.ckEdit_X_CheckedChanged);
            // 
            // checkEdit_Z
            // 
            resources.ApplyResources(this.checkEdit_Z, "checkEdit_Z");
            this.checkEdit_Z.Name = "checkEdit_Z";
            this.checkEdit_Z.Properties.AutoWidth = true;
            this.checkEdit_Z.Properties.Caption = resources.GetString("checkEdit_Z.Properties.Caption");
            this.checkEdit_Z.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Z.Properties.RadioGroupIndex = 0;
            this.checkEdit_Z.CheckedChanged += new System.EventHandler(this.ckEdit_X_CheckedChanged);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_PntZ);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_PntY);
            this.groupControl2.Controls.Add(this.ztBarContainerEdit_PntX);
            this.groupControl2.Controls.Add(this.labelControl1);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Name = "groupControl2";
            // 
            // ztBarContainerEdit_PntZ
            // 
            resources.ApplyResources(this.ztBarContainerEdit_PntZ, "ztBarContainerEdit_PntZ");
            this.ztBarContainerEdit_PntZ.Max = 100D;
            this.ztBarContainerEdit_PntZ.Min = 0D;
            this.ztBarContainerEdit_PntZ.Name = "ztBarContainerEdit_PntZ";
            this.ztBarContainerEdit_PntZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_PntZ.Properties.Buttons"))))});
            this.ztBarContainerEdit_PntZ.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_PntZ.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_PntZ.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_PntZ.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_PntZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_PntZ.Value = 0D;
            this.ztBarContainerEdit_PntZ.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_PntX_EditValueChanged);
            // 
            // ztBarContainerEdit_PntY
            // 
            resources.ApplyResources(this.ztBarContainerEdit_PntY, "ztBarContainerEdit_PntY");
            this.ztBarContainerEdit_PntY.Max = 100D;
            this.ztBarContainerEdit_PntY.Min = 0D;
            this.ztBarContainerEdit_PntY.Name = "ztBarContainerEdit_PntY";
            this.ztBarContainerEdit_PntY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_PntY.Properties.Buttons"))))});
            this.ztBarContainerEdit_PntY.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_PntY.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_PntY.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_PntY.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_PntY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_PntY.Value = 0D;
            this.ztBarContainerEdit_PntY.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_PntX_EditValueChanged);
            // 
            // ztBarContainerEdit_PntX
            // 
            resources.ApplyResources(this.ztBarContainerEdit_PntX, "ztBarContainerEdit_PntX");
            this.ztBarContainerEdit_PntX.Max = 100D;
            this.ztBarContainerEdit_PntX.Min = 0D;
            this.ztBarContainerEdit_PntX.Name = "ztBarContainerEdit_PntX";
            this.ztBarContainerEdit_PntX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_PntX.Properties.Buttons"))))});
            this.ztBarContainerEdit_PntX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_PntX.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_PntX.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_PntX.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_PntX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_PntX.Value = 0D;
            this.ztBarContainerEdit_PntX.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_PntX_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // groupControl4
            // 
            resources.ApplyResources(this.groupControl4, "groupControl4");
            this.groupControl4.Controls.Add(this.buttonEdit_Result2);
            this.groupControl4.Controls.Add(this.buttonEdit_Result1);
            this.groupControl4.Controls.Add(this.labelControl7);
            this.groupControl4.Controls.Add(this.labelControl6);
            this.groupControl4.Name = "groupControl4";
            // 
            // buttonEdit_Result2
            // 
            resources.ApplyResources(this.buttonEdit_Result2, "buttonEdit_Result2");
            this.buttonEdit_Result2.Name = "buttonEdit_Result2";
            this.buttonEdit_Result2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultCls_ButtonClick);
            // 
            // buttonEdit_Result1
            // 
            resources.ApplyResources(this.buttonEdit_Result1, "buttonEdit_Result1");
            this.buttonEdit_Result1.Name = "buttonEdit_Result1";
            this.buttonEdit_Result1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Result1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultCls_ButtonClick);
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
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // simpleButton_Cut
            // 
            resources.ApplyResources(this.simpleButton_Cut, "simpleButton_Cut");
            this.simpleButton_Cut.Name = "simpleButton_Cut";
            this.simpleButton_Cut.Click += new System.EventHandler(this.simpleButton_Cut_Click);
            // 
            // groupControl5
            // 
            resources.ApplyResources(this.groupControl5, "groupControl5");
            this.groupControl5.Controls.Add(this.ztBarContainerEdit_Width);
            this.groupControl5.Controls.Add(this.ztBarContainerEdit_Length);
            this.groupControl5.Controls.Add(this.labelControl5);
            this.groupControl5.Controls.Add(this.labelControl4);
            this.groupControl5.Name = "groupControl5";
            // 
            // ztBarContainerEdit_Width
            // 
            resources.ApplyResources(this.ztBarContainerEdit_Width, "ztBarContainerEdit_Width");
            this.ztBarContainerEdit_Width.Max = 100D;
            this.ztBarContainerEdit_Width.Min = 0D;
            this.ztBarContainerEdit_Width.Name = "ztBarContainerEdit_Width";
            this.ztBarContainerEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_Width.Properties.Buttons"))))});
            this.ztBarContainerEdit_Width.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_Width.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_Width.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_Width.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_Width.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_Width.Value = 0D;
            this.ztBarContainerEdit_Width.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_PntX_EditValueChanged);
            // 
            // ztBarContainerEdit_Length
            // 
            resources.ApplyResources(this.ztBarContainerEdit_Length, "ztBarContainerEdit_Length");
            this.ztBarContainerEdit_Length.Max = 100D;
            this.ztBarContainerEdit_Length.Min = 0D;
            this.ztBarContainerEdit_Length.Name = "ztBarContainerEdit_Length";
            this.ztBarContainerEdit_Length.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ztBarContainerEdit_Length.Properties.Buttons"))))});
            this.ztBarContainerEdit_Length.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("ztBarContainerEdit_Length.Properties.Mask.MaskType")));
            this.ztBarContainerEdit_Length.Properties.PopupSizeable = false;
            this.ztBarContainerEdit_Length.Properties.ShowPopupCloseButton = false;
            this.ztBarContainerEdit_Length.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.ztBarContainerEdit_Length.Value = 0D;
            this.ztBarContainerEdit_Length.EditValueChanged += new System.EventHandler(this.ztBarContainerEdit_PntX_EditValueChanged);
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
            // CutByBoxForm
            // 
            this.AcceptButton = this.simpleButton_Cut;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Cut);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutByBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CutByBoxForm_FormClosed);
            this.Load += new System.EventHandler(this.CutByBoxForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Y.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_PntX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Result1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ztBarContainerEdit_Length.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Y;
        private DevExpress.XtraEditors.CheckEdit checkEdit_X;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Z;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cut;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Result2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private ZTBarContainerEdit ztBarContainerEdit_PntZ;
        private ZTBarContainerEdit ztBarContainerEdit_PntY;
        private ZTBarContainerEdit ztBarContainerEdit_PntX;
        private ZTBarContainerEdit ztBarContainerEdit_Width;
        private ZTBarContainerEdit ztBarContainerEdit_Length;
    }
}
