namespace RalteTec.TDEEditor
{
    partial class VideoOutputForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoOutputForm));
            this.groupControl_Parameters = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_Width = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Speed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_ResultPath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Start = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_End = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Output = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).BeginInit();
            this.groupControl_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).BeginInit();
            this.groupControl_Output.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Parameters
            // 
            resources.ApplyResources(this.groupControl_Parameters, "groupControl_Parameters");
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Width);
            this.groupControl_Parameters.Controls.Add(this.labelControl2);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Speed);
            this.groupControl_Parameters.Controls.Add(this.labelControl3);
            this.groupControl_Parameters.Controls.Add(this.spinEdit_Height);
            this.groupControl_Parameters.Controls.Add(this.labelControl1);
            this.groupControl_Parameters.Name = "groupControl_Parameters";
            // 
            // spinEdit_Width
            // 
            resources.ApplyResources(this.spinEdit_Width, "spinEdit_Width");
            this.spinEdit_Width.Name = "spinEdit_Width";
            this.spinEdit_Width.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Width.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Width.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Width.Properties.IsFloatValue = false;
            this.spinEdit_Width.Properties.Mask.EditMask = resources.GetString("spinEdit_Width.Properties.Mask.EditMask");
            this.spinEdit_Width.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Width.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Width.EditValueChanged += new System.EventHandler(this.spinEdit_Width_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // spinEdit_Speed
            // 
            resources.ApplyResources(this.spinEdit_Speed, "spinEdit_Speed");
            this.spinEdit_Speed.Name = "spinEdit_Speed";
            this.spinEdit_Speed.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Speed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Speed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Speed.Properties.IsFloatValue = false;
            this.spinEdit_Speed.Properties.Mask.EditMask = resources.GetString("spinEdit_Speed.Properties.Mask.EditMask");
            this.spinEdit_Speed.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Speed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.IsFloatValue = false;
            this.spinEdit_Height.Properties.Mask.EditMask = resources.GetString("spinEdit_Height.Properties.Mask.EditMask");
            this.spinEdit_Height.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Height.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonEdit_ResultPath
            // 
            resources.ApplyResources(this.buttonEdit_ResultPath, "buttonEdit_ResultPath");
            this.buttonEdit_ResultPath.Name = "buttonEdit_ResultPath";
            this.buttonEdit_ResultPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ResultPath.Properties.ReadOnly = true;
            this.buttonEdit_ResultPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultPath_ButtonClick);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // simpleButton_Start
            // 
            resources.ApplyResources(this.simpleButton_Start, "simpleButton_Start");
            this.simpleButton_Start.Name = "simpleButton_Start";
            this.simpleButton_Start.Click += new System.EventHandler(this.simpleButton_Start_Click);
            // 
            // simpleButton_End
            // 
            resources.ApplyResources(this.simpleButton_End, "simpleButton_End");
            this.simpleButton_End.Name = "simpleButton_End";
            this.simpleButton_End.Click += new System.EventHandler(this.simpleButton_End_Click);
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // groupControl_Output
            // 
            this.groupControl_Output.Controls.Add(this.buttonEdit_ResultPath);
            this.groupControl_Output.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.groupControl_Output, "groupControl_Output");
            this.groupControl_Output.Name = "groupControl_Output";
            // 
            // VideoOutputForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.groupControl_Output);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_End);
            this.Controls.Add(this.simpleButton_Start);
            this.Controls.Add(this.groupControl_Parameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VideoOutputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoOutputForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).EndInit();
            this.groupControl_Parameters.ResumeLayout(false);
            this.groupControl_Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).EndInit();
            this.groupControl_Output.ResumeLayout(false);
            this.groupControl_Output.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl_Parameters;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_ResultPath;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Width;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Speed;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Start;
        private DevExpress.XtraEditors.SimpleButton simpleButton_End;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.GroupControl groupControl_Output;
    }
}
