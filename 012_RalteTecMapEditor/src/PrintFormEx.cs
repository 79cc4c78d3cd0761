namespace RalteTec.MapEditor
{
    /// <summary>
    /// Print Form Ex对话框
    /// </summary>
    public class PrintFormEx : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Copy;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EnableSetting;
        private DevExpress.XtraEditors.SpinEdit spinEdit_From;
        private DevExpress.XtraEditors.TextEdit textEdit_PrinterName;
        private DevExpress.XtraEditors.TextEdit textEdit_PrinterState;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PrintPageStyle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_To;
        private DevExpress.XtraEditors.LabelControl label_Copy;
        private DevExpress.XtraEditors.LabelControl label_EnableSetting;
        private DevExpress.XtraEditors.LabelControl label_From;
        private DevExpress.XtraEditors.LabelControl label_PrinterName;
        private DevExpress.XtraEditors.LabelControl label_PrinterState;
        private DevExpress.XtraEditors.LabelControl label_PrintPageStyle;
        private DevExpress.XtraEditors.LabelControl label_To;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 打印全部页（1 到 pageCount），一份
        /// </summary>
        public PrintFormEx(int pageCount)
        {
            InitializeComponent();
            pageCount = System.Math.Max(1, pageCount);
            spinEdit_From.Properties.MinValue = 1;
            spinEdit_From.Properties.MaxValue = pageCount;
            spinEdit_To.Properties.MinValue = 1;
            spinEdit_To.Properties.MaxValue = pageCount;
            spinEdit_Copy.Properties.MinValue = 1;
            From = 1;
            To = pageCount;
            Copy = 1;
        }

        public int Copy
        {
            get { return (int)spinEdit_Copy.Value; }
            set { spinEdit_Copy.Value = (decimal)value; }
        }

        public bool EnableSetting
        {
            get { return checkEdit_EnableSetting.Checked; }
            set { checkEdit_EnableSetting.Checked = value; }
        }

        public int From
        {
            get { return (int)spinEdit_From.Value; }
            set { spinEdit_From.Value = (decimal)value; }
        }

        public string PrinterName
        {
            get { return textEdit_PrinterName.Text; }
            set { textEdit_PrinterName.Text = value ?? ""; }
        }

        public string PrinterState
        {
            get { return textEdit_PrinterState.Text; }
            set { textEdit_PrinterState.Text = value ?? ""; }
        }

        public RalteTec.GeoObjects.Info.PrintPageStyle PrintPageStyle
        {
            get { return comboBoxEdit_PrintPageStyle.SelectedIndex < 0 ? default(RalteTec.GeoObjects.Info.PrintPageStyle) : (RalteTec.GeoObjects.Info.PrintPageStyle)comboBoxEdit_PrintPageStyle.SelectedIndex; }
            set { comboBoxEdit_PrintPageStyle.SelectedIndex = (int)value; }
        }

        public int To
        {
            get { return (int)spinEdit_To.Value; }
            set { spinEdit_To.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Copy = new DevExpress.XtraEditors.LabelControl();
            label_Copy.Text = "份数:";
            label_Copy.SetBounds(12, 15, 130, 20);
            spinEdit_Copy = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Copy.SetBounds(150, 12, 200, 22);
            spinEdit_Copy.Properties.MinValue = -1000000000;
            spinEdit_Copy.Properties.MaxValue = 1000000000;
            Controls.Add(label_Copy);
            Controls.Add(spinEdit_Copy);
            label_EnableSetting = new DevExpress.XtraEditors.LabelControl();
            label_EnableSetting.Text = "允许设置:";
            label_EnableSetting.SetBounds(12, 43, 130, 20);
            checkEdit_EnableSetting = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_EnableSetting.SetBounds(150, 40, 200, 22);
            Controls.Add(label_EnableSetting);
            Controls.Add(checkEdit_EnableSetting);
            label_From = new DevExpress.XtraEditors.LabelControl();
            label_From.Text = "起始页:";
            label_From.SetBounds(12, 71, 130, 20);
            spinEdit_From = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_From.SetBounds(150, 68, 200, 22);
            spinEdit_From.Properties.MinValue = -1000000000;
            spinEdit_From.Properties.MaxValue = 1000000000;
            Controls.Add(label_From);
            Controls.Add(spinEdit_From);
            label_PrinterName = new DevExpress.XtraEditors.LabelControl();
            label_PrinterName.Text = "打印机:";
            label_PrinterName.SetBounds(12, 99, 130, 20);
            textEdit_PrinterName = new DevExpress.XtraEditors.TextEdit();
            textEdit_PrinterName.SetBounds(150, 96, 200, 22);
            Controls.Add(label_PrinterName);
            Controls.Add(textEdit_PrinterName);
            label_PrinterState = new DevExpress.XtraEditors.LabelControl();
            label_PrinterState.Text = "打印机状态:";
            label_PrinterState.SetBounds(12, 127, 130, 20);
            textEdit_PrinterState = new DevExpress.XtraEditors.TextEdit();
            textEdit_PrinterState.SetBounds(150, 124, 200, 22);
            Controls.Add(label_PrinterState);
            Controls.Add(textEdit_PrinterState);
            label_PrintPageStyle = new DevExpress.XtraEditors.LabelControl();
            label_PrintPageStyle.Text = "打印方式:";
            label_PrintPageStyle.SetBounds(12, 155, 130, 20);
            comboBoxEdit_PrintPageStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_PrintPageStyle.SetBounds(150, 152, 200, 22);
            comboBoxEdit_PrintPageStyle.Properties.Items.AddRange(new object[] { "按页码范围打印", "缩放打印" });
            comboBoxEdit_PrintPageStyle.SelectedIndex = 0;
            Controls.Add(label_PrintPageStyle);
            Controls.Add(comboBoxEdit_PrintPageStyle);
            label_To = new DevExpress.XtraEditors.LabelControl();
            label_To.Text = "终止页:";
            label_To.SetBounds(12, 183, 130, 20);
            spinEdit_To = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_To.SetBounds(150, 180, 200, 22);
            spinEdit_To.Properties.MinValue = -1000000000;
            spinEdit_To.Properties.MaxValue = 1000000000;
            Controls.Add(label_To);
            Controls.Add(spinEdit_To);
            spinEdit_Copy.Properties.IsFloatValue = false;
            spinEdit_From.Properties.IsFloatValue = false;
            spinEdit_To.Properties.IsFloatValue = false;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 216, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 216, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "打印";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 252);
            ResumeLayout(false);
        }
    }
}
