namespace RalteTec.MapEditor
{
    /// <summary>
    /// Arc Center Form对话框
    /// </summary>
    public class ArcCenterForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_CenterDotX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_CenterDotY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_EndAngle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.SpinEdit spinEdit_StartAngle;
        private DevExpress.XtraEditors.LabelControl label_CenterDotX;
        private DevExpress.XtraEditors.LabelControl label_CenterDotY;
        private DevExpress.XtraEditors.LabelControl label_EndAngle;
        private DevExpress.XtraEditors.LabelControl label_Radius;
        private DevExpress.XtraEditors.LabelControl label_StartAngle;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 以光标处的图上坐标为圆心开始
        /// </summary>
        public ArcCenterForm(double scrx, double scry)
        {
            InitializeComponent();
            CenterDot = new RalteTec.GeoObjects.Geometry.Dot(scrx, scry);
        }

        public RalteTec.GeoObjects.Geometry.Dot CenterDot
        {
            get { return new RalteTec.GeoObjects.Geometry.Dot((double)spinEdit_CenterDotX.Value, (double)spinEdit_CenterDotY.Value); }
            set
            {
                if (value == null)
                    return;
                spinEdit_CenterDotX.Value = (decimal)value.X;
                spinEdit_CenterDotY.Value = (decimal)value.Y;
            }
        }

        public double EndAngle
        {
            get { return (double)spinEdit_EndAngle.Value; }
            set { spinEdit_EndAngle.Value = (decimal)value; }
        }

        public double Radius
        {
            get { return (double)spinEdit_Radius.Value; }
            set { spinEdit_Radius.Value = (decimal)value; }
        }

        public double StartAngle
        {
            get { return (double)spinEdit_StartAngle.Value; }
            set { spinEdit_StartAngle.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_CenterDotX = new DevExpress.XtraEditors.LabelControl();
            label_CenterDotX.Text = "圆心X:";
            label_CenterDotX.SetBounds(12, 15, 130, 20);
            spinEdit_CenterDotX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_CenterDotX.SetBounds(150, 12, 200, 22);
            spinEdit_CenterDotX.Properties.MinValue = -1000000000;
            spinEdit_CenterDotX.Properties.MaxValue = 1000000000;
            Controls.Add(label_CenterDotX);
            Controls.Add(spinEdit_CenterDotX);
            label_CenterDotY = new DevExpress.XtraEditors.LabelControl();
            label_CenterDotY.Text = "圆心Y:";
            label_CenterDotY.SetBounds(12, 43, 130, 20);
            spinEdit_CenterDotY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_CenterDotY.SetBounds(150, 40, 200, 22);
            spinEdit_CenterDotY.Properties.MinValue = -1000000000;
            spinEdit_CenterDotY.Properties.MaxValue = 1000000000;
            Controls.Add(label_CenterDotY);
            Controls.Add(spinEdit_CenterDotY);
            label_EndAngle = new DevExpress.XtraEditors.LabelControl();
            label_EndAngle.Text = "终止角(度):";
            label_EndAngle.SetBounds(12, 71, 130, 20);
            spinEdit_EndAngle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_EndAngle.SetBounds(150, 68, 200, 22);
            spinEdit_EndAngle.Properties.MinValue = -1000000000;
            spinEdit_EndAngle.Properties.MaxValue = 1000000000;
            Controls.Add(label_EndAngle);
            Controls.Add(spinEdit_EndAngle);
            label_Radius = new DevExpress.XtraEditors.LabelControl();
            label_Radius.Text = "半径:";
            label_Radius.SetBounds(12, 99, 130, 20);
            spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Radius.SetBounds(150, 96, 200, 22);
            spinEdit_Radius.Properties.MinValue = -1000000000;
            spinEdit_Radius.Properties.MaxValue = 1000000000;
            Controls.Add(label_Radius);
            Controls.Add(spinEdit_Radius);
            label_StartAngle = new DevExpress.XtraEditors.LabelControl();
            label_StartAngle.Text = "起始角(度):";
            label_StartAngle.SetBounds(12, 127, 130, 20);
            spinEdit_StartAngle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_StartAngle.SetBounds(150, 124, 200, 22);
            spinEdit_StartAngle.Properties.MinValue = -1000000000;
            spinEdit_StartAngle.Properties.MaxValue = 1000000000;
            Controls.Add(label_StartAngle);
            Controls.Add(spinEdit_StartAngle);
            spinEdit_CenterDotX.Properties.IsFloatValue = true;
            spinEdit_CenterDotY.Properties.IsFloatValue = true;
            spinEdit_EndAngle.Properties.IsFloatValue = true;
            spinEdit_Radius.Properties.IsFloatValue = true;
            spinEdit_StartAngle.Properties.IsFloatValue = true;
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
            Text = "输入圆心半径弧";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 196);
            ResumeLayout(false);
        }
    }
}
