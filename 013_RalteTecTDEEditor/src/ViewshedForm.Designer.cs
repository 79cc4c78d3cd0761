namespace RalteTec.TDEEditor
{
    partial class ViewshedForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewshedForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox_VisibleClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.colorSelectComboBox_InvisibleClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.spinEdit_ViewPntHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Trans = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_SelViewPnt = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SelAnalyzeArea = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VisibleClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_InvisibleClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ViewPntHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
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
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // colorSelectComboBox_VisibleClr
            // 
            resources.ApplyResources(this.colorSelectComboBox_VisibleClr, "colorSelectComboBox_VisibleClr");
            this.colorSelectComboBox_VisibleClr.Name = "colorSelectComboBox_VisibleClr";
            this.colorSelectComboBox_VisibleClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_VisibleClr.Properties.Buttons"))))});
            this.colorSelectComboBox_VisibleClr.SelectColorNumber = 0;
            this.colorSelectComboBox_VisibleClr.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBox_VisibleClr_ColorChangedOnClick);
            // 
            // colorSelectComboBox_InvisibleClr
            // 
            resources.ApplyResources(this.colorSelectComboBox_InvisibleClr, "colorSelectComboBox_InvisibleClr");
            this.colorSelectComboBox_InvisibleClr.Name = "colorSelectComboBox_InvisibleClr";
            this.colorSelectComboBox_InvisibleClr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorSelectComboBox_InvisibleClr.Properties.Buttons"))))});
            this.colorSelectComboBox_InvisibleClr.SelectColorNumber = 0;
            this.colorSelectComboBox_InvisibleClr.ColorChangedOnClick += new RalteTec.Desktop.UI.Controls.ColorChangedHandler(this.colorSelectComboBox_InvisibleClr_ColorChangedOnClick);
            // 
            // spinEdit_ViewPntHeight
            // 
            resources.ApplyResources(this.spinEdit_ViewPntHeight, "spinEdit_ViewPntHeight");
            this.spinEdit_ViewPntHeight.Name = "spinEdit_ViewPntHeight";
            this.spinEdit_ViewPntHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_ViewPntHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_ViewPntHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ViewPntHeight.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_ViewPntHeight.EditValueChanged += new System.EventHandler(this.spinEdit_ViewPntHeight_EditValueChanged);
            this.spinEdit_ViewPntHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_ViewPntHeight_EditValueChanging);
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
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // simpleButton_SelViewPnt
            // 
            resources.ApplyResources(this.simpleButton_SelViewPnt, "simpleButton_SelViewPnt");
            this.simpleButton_SelViewPnt.Name = "simpleButton_SelViewPnt";
            this.simpleButton_SelViewPnt.Click += new System.EventHandler(this.simpleButton_SelViewPnt_Click);
            // 
            // simpleButton_SelAnalyzeArea
            // 
            resources.ApplyResources(this.simpleButton_SelAnalyzeArea, "simpleButton_SelAnalyzeArea");
            this.simpleButton_SelAnalyzeArea.Name = "simpleButton_SelAnalyzeArea";
            this.simpleButton_SelAnalyzeArea.Click += new System.EventHandler(this.simpleButton_SelAnalyzeArea_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.colorSelectComboBox_VisibleClr);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_InvisibleClr);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.spinEdit_Trans);
            this.groupControl1.Controls.Add(this.spinEdit_ViewPntHeight);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Name = "groupControl1";
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // ViewshedForm
            // 
            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_SelAnalyzeArea);
            this.Controls.Add(this.simpleButton_SelViewPnt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewshedForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewshedForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewshedForm_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewshedForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VisibleClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_InvisibleClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ViewPntHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Trans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VisibleClr;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_InvisibleClr;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ViewPntHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Trans;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SelViewPnt;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SelAnalyzeArea;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private TerrainAnalyzeToolEx viewShedAnalyzeTool;
        private RalteTec.Scene3D.ViewShedAnalyzeInfo viewShedAnalyzeInfo;

    }
}
