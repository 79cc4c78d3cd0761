namespace RalteTec.MapEditor
{
    /// <summary>
    /// Input Head End Pnt Form对话框
    /// </summary>
    public class InputHeadEndPntForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_EndX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_EndY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_HeadX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_HeadY;
        private DevExpress.XtraEditors.LabelControl label_EndX;
        private DevExpress.XtraEditors.LabelControl label_EndY;
        private DevExpress.XtraEditors.LabelControl label_HeadX;
        private DevExpress.XtraEditors.LabelControl label_HeadY;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 从给定的首点 (headX, headY) 与末点 (endX, endY) 开始
        /// </summary>
        public InputHeadEndPntForm(double headX, double headY, double endX, double endY)
        {
            InitializeComponent();
            HeadX = headX;
            HeadY = headY;
            EndX = endX;
            EndY = endY;
        }

        public double EndX
        {
            get { return (double)spinEdit_EndX.Value; }
            set { spinEdit_EndX.Value = (decimal)value; }
        }

        public double EndY
        {
            get { return (double)spinEdit_EndY.Value; }
            set { spinEdit_EndY.Value = (decimal)value; }
        }

        public double HeadX
        {
            get { return (double)spinEdit_HeadX.Value; }
            set { spinEdit_HeadX.Value = (decimal)value; }
        }

        public double HeadY
        {
            get { return (double)spinEdit_HeadY.Value; }
            set { spinEdit_HeadY.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_EndX = new DevExpress.XtraEditors.LabelControl();
            label_EndX.Text = "末点X:";
            label_EndX.SetBounds(12, 15, 130, 20);
            spinEdit_EndX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_EndX.SetBounds(150, 12, 200, 22);
            spinEdit_EndX.Properties.MinValue = -1000000000;
            spinEdit_EndX.Properties.MaxValue = 1000000000;
            Controls.Add(label_EndX);
            Controls.Add(spinEdit_EndX);
            label_EndY = new DevExpress.XtraEditors.LabelControl();
            label_EndY.Text = "末点Y:";
            label_EndY.SetBounds(12, 43, 130, 20);
            spinEdit_EndY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_EndY.SetBounds(150, 40, 200, 22);
            spinEdit_EndY.Properties.MinValue = -1000000000;
            spinEdit_EndY.Properties.MaxValue = 1000000000;
            Controls.Add(label_EndY);
            Controls.Add(spinEdit_EndY);
            label_HeadX = new DevExpress.XtraEditors.LabelControl();
            label_HeadX.Text = "首点X:";
            label_HeadX.SetBounds(12, 71, 130, 20);
            spinEdit_HeadX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_HeadX.SetBounds(150, 68, 200, 22);
            spinEdit_HeadX.Properties.MinValue = -1000000000;
            spinEdit_HeadX.Properties.MaxValue = 1000000000;
            Controls.Add(label_HeadX);
            Controls.Add(spinEdit_HeadX);
            label_HeadY = new DevExpress.XtraEditors.LabelControl();
            label_HeadY.Text = "首点Y:";
            label_HeadY.SetBounds(12, 99, 130, 20);
            spinEdit_HeadY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_HeadY.SetBounds(150, 96, 200, 22);
            spinEdit_HeadY.Properties.MinValue = -1000000000;
            spinEdit_HeadY.Properties.MaxValue = 1000000000;
            Controls.Add(label_HeadY);
            Controls.Add(spinEdit_HeadY);
            spinEdit_EndX.Properties.IsFloatValue = true;
            spinEdit_EndY.Properties.IsFloatValue = true;
            spinEdit_HeadX.Properties.IsFloatValue = true;
            spinEdit_HeadY.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 132, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 132, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "输入对称轴首末点";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 168);
            ResumeLayout(false);
        }
    }
}
