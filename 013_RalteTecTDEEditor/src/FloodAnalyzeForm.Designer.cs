namespace RalteTec.TDEEditor
{
    partial class FloodAnalyzeForm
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
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloodAnalyzeForm));
            this.simpleButton_SelStartPos = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SelAnalyzeArea = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox1 = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Zoom = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Range = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Trans = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Zoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Range.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_SelStartPos
            // 
            resources.ApplyResources(this.simpleButton_SelStartPos, "simpleButton_SelStartPos");
            this.simpleButton_SelStartPos.Name = "simpleButton_SelStartPos";
            this.simpleButton_SelStartPos.Click += new System.EventHandler(this.simpleButton_SelStartPos_Click);
            // 
            // simpleButton_SelAnalyzeArea
            // 
            resources.ApplyResources(this.simpleButton_SelAnalyzeArea, "simpleButton_SelAnalyzeArea");
            this.simpleButton_SelAnalyzeArea.Name = "simpleButton_SelAnalyzeArea";
            this.simpleButton_SelAnalyzeArea.Click += new System.EventHandler(this.simpleButton_SelAnalyzeArea_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // colorSelectComboBox1
            // 
            resources.ApplyResources(this.colorSelectComboBox1, "colorSelectComboBox1");
            this.colorSelectComboBox1.Name = "colorSelectComboBox1";
            this.colorSelectComboBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox1.Properties.Buttons"))))});
            this.colorSelectComboBox1.SelectColorNumber = 0;
            this.colorSelectComboBox1.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBox1_ColorChangedOnClick);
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
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinEdit_Zoom
            // 
            resources.ApplyResources(this.spinEdit_Zoom, "spinEdit_Zoom");
            this.spinEdit_Zoom.Name = "spinEdit_Zoom";
            this.spinEdit_Zoom.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Zoom.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Zoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Zoom.EditValueChanged += new System.EventHandler(this.spinEdit_Zoom_EditValueChanged);
            this.spinEdit_Zoom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Zoom_EditValueChanging);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // textEdit_Range
            // 
            resources.ApplyResources(this.textEdit_Range, "textEdit_Range");
            this.textEdit_Range.Name = "textEdit_Range";
            this.textEdit_Range.Properties.ReadOnly = true;
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // spinEdit_Trans
            // 
            resources.ApplyResources(this.spinEdit_Trans, "spinEdit_Trans");
            this.spinEdit_Trans.Name = "spinEdit_Trans";
            this.spinEdit_Trans.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Trans.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Trans.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Trans.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_Trans.Properties.Mask.EditMask = resources.GetString("spinEdit_Trans.Properties.Mask.EditMask");
            this.spinEdit_Trans.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Trans.EditValueChanged += new System.EventHandler(this.spinEdit_Trans_EditValueChanged);
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Height.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.colorSelectComboBox1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.spinEdit_Trans);
            this.groupControl1.Controls.Add(this.spinEdit_Height);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.spinEdit_Zoom);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.textEdit_Range);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Name = "groupControl2";
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // FloodAnalyzeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_SelAnalyzeArea);
            this.Controls.Add(this.simpleButton_SelStartPos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FloodAnalyzeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FloodAnalyzeForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FloodAnalyzeForm_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FloodAnalyzeForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Zoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Range.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_SelStartPos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SelAnalyzeArea;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Zoom;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit_Range;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Trans;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
    }
}
