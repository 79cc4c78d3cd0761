namespace RalteTec.TDEEditor
{
    partial class DynamicViewShedAnalyzeForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicViewShedAnalyzeForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox_VisibleClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.colorSelectComboBox_InvisibleClr = new RalteTec.Desktop.UI.Controls.ColorSelectComboBox();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_SegNum = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_SightDistance = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_ViewAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Speed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Height = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_SelPath = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Start = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VisibleClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_InvisibleClr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SegNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SightDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ViewAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).BeginInit();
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
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_VisibleClr);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.colorSelectComboBox_InvisibleClr);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.spinEdit_SegNum);
            this.groupControl1.Controls.Add(this.spinEdit_SightDistance);
            this.groupControl1.Controls.Add(this.spinEdit_ViewAngle);
            this.groupControl1.Controls.Add(this.spinEdit_Speed);
            this.groupControl1.Controls.Add(this.spinEdit_Height);
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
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
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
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
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // spinEdit_SegNum
            // 
            resources.ApplyResources(this.spinEdit_SegNum, "spinEdit_SegNum");
            this.spinEdit_SegNum.Name = "spinEdit_SegNum";
            this.spinEdit_SegNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SegNum.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_SegNum.Properties.IsFloatValue = false;
            this.spinEdit_SegNum.Properties.Mask.EditMask = resources.GetString("spinEdit_SegNum.Properties.Mask.EditMask");
            this.spinEdit_SegNum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_SegNum.Properties.Mask.MaskType")));
            this.spinEdit_SegNum.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_SegNum.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_SegNum.EditValueChanged += new System.EventHandler(this.spinEdit_SegNum_EditValueChanged);
            // 
            // spinEdit_SightDistance
            // 
            resources.ApplyResources(this.spinEdit_SightDistance, "spinEdit_SightDistance");
            this.spinEdit_SightDistance.Name = "spinEdit_SightDistance";
            this.spinEdit_SightDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SightDistance.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_SightDistance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_SightDistance.Properties.Mask.MaskType")));
            this.spinEdit_SightDistance.Properties.MaxValue = new decimal(new int[] {
            -1486618624,
            232830643,
            0,
            0});
            this.spinEdit_SightDistance.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_SightDistance.EditValueChanged += new System.EventHandler(this.spinEdit_SightDistance_EditValueChanged);
            // 
            // spinEdit_ViewAngle
            // 
            resources.ApplyResources(this.spinEdit_ViewAngle, "spinEdit_ViewAngle");
            this.spinEdit_ViewAngle.Name = "spinEdit_ViewAngle";
            this.spinEdit_ViewAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ViewAngle.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_ViewAngle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_ViewAngle.Properties.Mask.MaskType")));
            this.spinEdit_ViewAngle.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.spinEdit_ViewAngle.EditValueChanged += new System.EventHandler(this.spinEdit_ViewAngle_EditValueChanged);
            // 
            // spinEdit_Speed
            // 
            resources.ApplyResources(this.spinEdit_Speed, "spinEdit_Speed");
            this.spinEdit_Speed.Name = "spinEdit_Speed";
            this.spinEdit_Speed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Speed.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_Speed.Properties.IsFloatValue = false;
            this.spinEdit_Speed.Properties.Mask.EditMask = resources.GetString("spinEdit_Speed.Properties.Mask.EditMask");
            this.spinEdit_Speed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Speed.Properties.Mask.MaskType")));
            this.spinEdit_Speed.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEdit_Speed.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Speed.EditValueChanged += new System.EventHandler(this.spinEdit_Speed_EditValueChanged);
            // 
            // spinEdit_Height
            // 
            resources.ApplyResources(this.spinEdit_Height, "spinEdit_Height");
            this.spinEdit_Height.Name = "spinEdit_Height";
            this.spinEdit_Height.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Height.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.spinEdit_Height.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEdit_Height.Properties.Mask.MaskType")));
            this.spinEdit_Height.EditValueChanged += new System.EventHandler(this.spinEdit_Height_EditValueChanged);
            this.spinEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
            // 
            // simpleButton_SelPath
            // 
            resources.ApplyResources(this.simpleButton_SelPath, "simpleButton_SelPath");
            this.simpleButton_SelPath.Name = "simpleButton_SelPath";
            this.simpleButton_SelPath.Click += new System.EventHandler(this.simpleButton_SelPath_Click);
            // 
            // simpleButton_Start
            // 
            resources.ApplyResources(this.simpleButton_Start, "simpleButton_Start");
            this.simpleButton_Start.Name = "simpleButton_Start";
            this.simpleButton_Start.Click += new System.EventHandler(this.simpleButton_Start_Click);
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // DynamicViewShedAnalyzeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Start);
            this.Controls.Add(this.simpleButton_SelPath);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DynamicViewShedAnalyzeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DynamicViewShedAnalyzeForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DynamicViewShedAnalyzeForm_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DynamicViewShedAnalyzeForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_VisibleClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorSelectComboBox_InvisibleClr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SegNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SightDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ViewAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Speed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Height.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_VisibleClr;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private RalteTec.Desktop.UI.Controls.ColorSelectComboBox colorSelectComboBox_InvisibleClr;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SelPath;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Start;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SegNum;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SightDistance;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ViewAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Speed;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
    }
}
