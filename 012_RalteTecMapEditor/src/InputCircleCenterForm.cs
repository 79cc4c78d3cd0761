namespace RalteTec.MapEditor
{
    /// <summary>
    /// Input Circle Center Form对话框
    /// </summary>
    public class InputCircleCenterForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_R;
        private DevExpress.XtraEditors.SpinEdit spinEdit_X;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Y;
        private DevExpress.XtraEditors.LabelControl label_R;
        private DevExpress.XtraEditors.LabelControl label_X;
        private DevExpress.XtraEditors.LabelControl label_Y;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 以光标处的图上坐标开始
        /// </summary>
        public InputCircleCenterForm(double scrx, double scry)
        {
            InitializeComponent();
            SetXY(scrx, scry);
        }

        public double R
        {
            get { return (double)spinEdit_R.Value; }
            set { spinEdit_R.Value = (decimal)value; }
        }

        public double X
        {
            get { return (double)spinEdit_X.Value; }
            set { spinEdit_X.Value = (decimal)value; }
        }

        public double Y
        {
            get { return (double)spinEdit_Y.Value; }
            set { spinEdit_Y.Value = (decimal)value; }
        }

        /// <summary>
        /// 再次使用时换成光标处的图上坐标，其余各项保留上次的输入
        /// </summary>
        public void SetXY(double mpX, double mpY)
        {
            X = mpX;
            Y = mpY;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_R = new DevExpress.XtraEditors.LabelControl();
            label_R.Text = "半径:";
            label_R.SetBounds(12, 15, 130, 20);
            spinEdit_R = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_R.SetBounds(150, 12, 200, 22);
            spinEdit_R.Properties.MinValue = -1000000000;
            spinEdit_R.Properties.MaxValue = 1000000000;
            Controls.Add(label_R);
            Controls.Add(spinEdit_R);
            label_X = new DevExpress.XtraEditors.LabelControl();
            label_X.Text = "圆心X:";
            label_X.SetBounds(12, 43, 130, 20);
            spinEdit_X = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_X.SetBounds(150, 40, 200, 22);
            spinEdit_X.Properties.MinValue = -1000000000;
            spinEdit_X.Properties.MaxValue = 1000000000;
            Controls.Add(label_X);
            Controls.Add(spinEdit_X);
            label_Y = new DevExpress.XtraEditors.LabelControl();
            label_Y.Text = "圆心Y:";
            label_Y.SetBounds(12, 71, 130, 20);
            spinEdit_Y = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Y.SetBounds(150, 68, 200, 22);
            spinEdit_Y.Properties.MinValue = -1000000000;
            spinEdit_Y.Properties.MaxValue = 1000000000;
            Controls.Add(label_Y);
            Controls.Add(spinEdit_Y);
            spinEdit_R.Properties.IsFloatValue = true;
            spinEdit_X.Properties.IsFloatValue = true;
            spinEdit_Y.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 104, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 104, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "输入圆心和半径(图上坐标)";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
