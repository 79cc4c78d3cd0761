namespace RalteTec.MapEditor
{
    /// <summary>
    /// 添加控制点对话框
    /// </summary>
    public class AddGCPForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_RealityX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_RealityY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TheoryX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_TheoryY;
        private DevExpress.XtraEditors.LabelControl label_RealityX;
        private DevExpress.XtraEditors.LabelControl label_RealityY;
        private DevExpress.XtraEditors.LabelControl label_TheoryX;
        private DevExpress.XtraEditors.LabelControl label_TheoryY;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public AddGCPForm(double realityX, double realityY, double theoryX, double theoryY)
        {
            InitializeComponent();
            RealityX = realityX;
            RealityY = realityY;
            TheoryX = theoryX;
            TheoryY = theoryY;
        }

        public double RealityX
        {
            get { return (double)spinEdit_RealityX.Value; }
            set { spinEdit_RealityX.Value = (decimal)value; }
        }

        public double RealityY
        {
            get { return (double)spinEdit_RealityY.Value; }
            set { spinEdit_RealityY.Value = (decimal)value; }
        }

        public double TheoryX
        {
            get { return (double)spinEdit_TheoryX.Value; }
            set { spinEdit_TheoryX.Value = (decimal)value; }
        }

        public double TheoryY
        {
            get { return (double)spinEdit_TheoryY.Value; }
            set { spinEdit_TheoryY.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_RealityX = new DevExpress.XtraEditors.LabelControl();
            label_RealityX.Text = "实际X:";
            label_RealityX.SetBounds(12, 15, 130, 20);
            spinEdit_RealityX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_RealityX.SetBounds(150, 12, 200, 22);
            spinEdit_RealityX.Properties.MinValue = -1000000000;
            spinEdit_RealityX.Properties.MaxValue = 1000000000;
            Controls.Add(label_RealityX);
            Controls.Add(spinEdit_RealityX);
            label_RealityY = new DevExpress.XtraEditors.LabelControl();
            label_RealityY.Text = "实际Y:";
            label_RealityY.SetBounds(12, 43, 130, 20);
            spinEdit_RealityY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_RealityY.SetBounds(150, 40, 200, 22);
            spinEdit_RealityY.Properties.MinValue = -1000000000;
            spinEdit_RealityY.Properties.MaxValue = 1000000000;
            Controls.Add(label_RealityY);
            Controls.Add(spinEdit_RealityY);
            label_TheoryX = new DevExpress.XtraEditors.LabelControl();
            label_TheoryX.Text = "理论X:";
            label_TheoryX.SetBounds(12, 71, 130, 20);
            spinEdit_TheoryX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_TheoryX.SetBounds(150, 68, 200, 22);
            spinEdit_TheoryX.Properties.MinValue = -1000000000;
            spinEdit_TheoryX.Properties.MaxValue = 1000000000;
            Controls.Add(label_TheoryX);
            Controls.Add(spinEdit_TheoryX);
            label_TheoryY = new DevExpress.XtraEditors.LabelControl();
            label_TheoryY.Text = "理论Y:";
            label_TheoryY.SetBounds(12, 99, 130, 20);
            spinEdit_TheoryY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_TheoryY.SetBounds(150, 96, 200, 22);
            spinEdit_TheoryY.Properties.MinValue = -1000000000;
            spinEdit_TheoryY.Properties.MaxValue = 1000000000;
            Controls.Add(label_TheoryY);
            Controls.Add(spinEdit_TheoryY);
            spinEdit_RealityX.Properties.IsFloatValue = true;
            spinEdit_RealityY.Properties.IsFloatValue = true;
            spinEdit_TheoryX.Properties.IsFloatValue = true;
            spinEdit_TheoryY.Properties.IsFloatValue = true;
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
            Text = "添加控制点";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 168);
            ResumeLayout(false);
        }
    }
}
