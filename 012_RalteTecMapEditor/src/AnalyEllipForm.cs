namespace RalteTec.MapEditor
{
    /// <summary>
    /// Analy Ellip Form对话框
    /// </summary>
    public class AnalyEllipForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Ra;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Rb;
        private DevExpress.XtraEditors.SpinEdit spinEdit_X;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Y;
        private DevExpress.XtraEditors.LabelControl label_Angle;
        private DevExpress.XtraEditors.LabelControl label_Ra;
        private DevExpress.XtraEditors.LabelControl label_Rb;
        private DevExpress.XtraEditors.LabelControl label_X;
        private DevExpress.XtraEditors.LabelControl label_Y;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 以光标处的图上坐标开始
        /// </summary>
        public AnalyEllipForm(double scrx, double scry)
        {
            InitializeComponent();
            SetXY(scrx, scry);
        }

        public double Angle
        {
            get { return (double)spinEdit_Angle.Value; }
            set { spinEdit_Angle.Value = (decimal)value; }
        }

        public double Ra
        {
            get { return (double)spinEdit_Ra.Value; }
            set { spinEdit_Ra.Value = (decimal)value; }
        }

        public double Rb
        {
            get { return (double)spinEdit_Rb.Value; }
            set { spinEdit_Rb.Value = (decimal)value; }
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
            label_Angle = new DevExpress.XtraEditors.LabelControl();
            label_Angle.Text = "旋转角(度):";
            label_Angle.SetBounds(12, 15, 130, 20);
            spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Angle.SetBounds(150, 12, 200, 22);
            spinEdit_Angle.Properties.MinValue = -1000000000;
            spinEdit_Angle.Properties.MaxValue = 1000000000;
            Controls.Add(label_Angle);
            Controls.Add(spinEdit_Angle);
            label_Ra = new DevExpress.XtraEditors.LabelControl();
            label_Ra.Text = "长半轴:";
            label_Ra.SetBounds(12, 43, 130, 20);
            spinEdit_Ra = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Ra.SetBounds(150, 40, 200, 22);
            spinEdit_Ra.Properties.MinValue = -1000000000;
            spinEdit_Ra.Properties.MaxValue = 1000000000;
            Controls.Add(label_Ra);
            Controls.Add(spinEdit_Ra);
            label_Rb = new DevExpress.XtraEditors.LabelControl();
            label_Rb.Text = "短半轴:";
            label_Rb.SetBounds(12, 71, 130, 20);
            spinEdit_Rb = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Rb.SetBounds(150, 68, 200, 22);
            spinEdit_Rb.Properties.MinValue = -1000000000;
            spinEdit_Rb.Properties.MaxValue = 1000000000;
            Controls.Add(label_Rb);
            Controls.Add(spinEdit_Rb);
            label_X = new DevExpress.XtraEditors.LabelControl();
            label_X.Text = "中心X:";
            label_X.SetBounds(12, 99, 130, 20);
            spinEdit_X = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_X.SetBounds(150, 96, 200, 22);
            spinEdit_X.Properties.MinValue = -1000000000;
            spinEdit_X.Properties.MaxValue = 1000000000;
            Controls.Add(label_X);
            Controls.Add(spinEdit_X);
            label_Y = new DevExpress.XtraEditors.LabelControl();
            label_Y.Text = "中心Y:";
            label_Y.SetBounds(12, 127, 130, 20);
            spinEdit_Y = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Y.SetBounds(150, 124, 200, 22);
            spinEdit_Y.Properties.MinValue = -1000000000;
            spinEdit_Y.Properties.MaxValue = 1000000000;
            Controls.Add(label_Y);
            Controls.Add(spinEdit_Y);
            spinEdit_Angle.Properties.IsFloatValue = true;
            spinEdit_Ra.Properties.IsFloatValue = true;
            spinEdit_Rb.Properties.IsFloatValue = true;
            spinEdit_X.Properties.IsFloatValue = true;
            spinEdit_Y.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 160, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 160, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "输入椭圆(图上坐标)";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 196);
            ResumeLayout(false);
        }
    }
}
