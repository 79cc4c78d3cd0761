namespace RalteTec.MapEditor
{
    /// <summary>
    /// Input Vert Rect Form对话框
    /// </summary>
    public class InputVertRectForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_DotX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_DotY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VerRectAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VerRectHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_VerRectWidth;
        private DevExpress.XtraEditors.LabelControl label_DotX;
        private DevExpress.XtraEditors.LabelControl label_DotY;
        private DevExpress.XtraEditors.LabelControl label_VerRectAngle;
        private DevExpress.XtraEditors.LabelControl label_VerRectHeight;
        private DevExpress.XtraEditors.LabelControl label_VerRectWidth;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 以光标处的图上坐标为左下角，给定的宽、高开始，角度为 0
        /// </summary>
        public InputVertRectForm(double scrx, double scry, double width, double height)
        {
            InitializeComponent();
            DotX = scrx;
            DotY = scry;
            VerRectWidth = width;
            VerRectHeight = height;
        }

        public double DotX
        {
            get { return (double)spinEdit_DotX.Value; }
            set { spinEdit_DotX.Value = (decimal)value; }
        }

        public double DotY
        {
            get { return (double)spinEdit_DotY.Value; }
            set { spinEdit_DotY.Value = (decimal)value; }
        }

        public double VerRectAngle
        {
            get { return (double)spinEdit_VerRectAngle.Value; }
            set { spinEdit_VerRectAngle.Value = (decimal)value; }
        }

        public double VerRectHeight
        {
            get { return (double)spinEdit_VerRectHeight.Value; }
            set { spinEdit_VerRectHeight.Value = (decimal)value; }
        }

        public double VerRectWidth
        {
            get { return (double)spinEdit_VerRectWidth.Value; }
            set { spinEdit_VerRectWidth.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_DotX = new DevExpress.XtraEditors.LabelControl();
            label_DotX.Text = "左下角X:";
            label_DotX.SetBounds(12, 15, 130, 20);
            spinEdit_DotX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_DotX.SetBounds(150, 12, 200, 22);
            spinEdit_DotX.Properties.MinValue = -1000000000;
            spinEdit_DotX.Properties.MaxValue = 1000000000;
            Controls.Add(label_DotX);
            Controls.Add(spinEdit_DotX);
            label_DotY = new DevExpress.XtraEditors.LabelControl();
            label_DotY.Text = "左下角Y:";
            label_DotY.SetBounds(12, 43, 130, 20);
            spinEdit_DotY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_DotY.SetBounds(150, 40, 200, 22);
            spinEdit_DotY.Properties.MinValue = -1000000000;
            spinEdit_DotY.Properties.MaxValue = 1000000000;
            Controls.Add(label_DotY);
            Controls.Add(spinEdit_DotY);
            label_VerRectAngle = new DevExpress.XtraEditors.LabelControl();
            label_VerRectAngle.Text = "角度(度):";
            label_VerRectAngle.SetBounds(12, 71, 130, 20);
            spinEdit_VerRectAngle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_VerRectAngle.SetBounds(150, 68, 200, 22);
            spinEdit_VerRectAngle.Properties.MinValue = -1000000000;
            spinEdit_VerRectAngle.Properties.MaxValue = 1000000000;
            Controls.Add(label_VerRectAngle);
            Controls.Add(spinEdit_VerRectAngle);
            label_VerRectHeight = new DevExpress.XtraEditors.LabelControl();
            label_VerRectHeight.Text = "高:";
            label_VerRectHeight.SetBounds(12, 99, 130, 20);
            spinEdit_VerRectHeight = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_VerRectHeight.SetBounds(150, 96, 200, 22);
            spinEdit_VerRectHeight.Properties.MinValue = -1000000000;
            spinEdit_VerRectHeight.Properties.MaxValue = 1000000000;
            Controls.Add(label_VerRectHeight);
            Controls.Add(spinEdit_VerRectHeight);
            label_VerRectWidth = new DevExpress.XtraEditors.LabelControl();
            label_VerRectWidth.Text = "宽:";
            label_VerRectWidth.SetBounds(12, 127, 130, 20);
            spinEdit_VerRectWidth = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_VerRectWidth.SetBounds(150, 124, 200, 22);
            spinEdit_VerRectWidth.Properties.MinValue = -1000000000;
            spinEdit_VerRectWidth.Properties.MaxValue = 1000000000;
            Controls.Add(label_VerRectWidth);
            Controls.Add(spinEdit_VerRectWidth);
            spinEdit_DotX.Properties.IsFloatValue = true;
            spinEdit_DotY.Properties.IsFloatValue = true;
            spinEdit_VerRectAngle.Properties.IsFloatValue = true;
            spinEdit_VerRectHeight.Properties.IsFloatValue = true;
            spinEdit_VerRectWidth.Properties.IsFloatValue = true;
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
            Text = "输入斜矩形";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 196);
            ResumeLayout(false);
        }
    }
}
