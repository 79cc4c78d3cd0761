namespace RalteTec.MapEditor
{
    /// <summary>
    /// 角度和长度对话框
    /// </summary>
    public class AngleLengthForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_AngleInput;
        private DevExpress.XtraEditors.SpinEdit spinEdit_LengthInput;
        private DevExpress.XtraEditors.LabelControl label_AngleInput;
        private DevExpress.XtraEditors.LabelControl label_LengthInput;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public AngleLengthForm(string caption)
        {
            InitializeComponent();
        }

        public double AngleInput
        {
            get { return (double)spinEdit_AngleInput.Value; }
            set { spinEdit_AngleInput.Value = (decimal)value; }
        }

        public double LengthInput
        {
            get { return (double)spinEdit_LengthInput.Value; }
            set { spinEdit_LengthInput.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_AngleInput = new DevExpress.XtraEditors.LabelControl();
            label_AngleInput.Text = "角度:";
            label_AngleInput.SetBounds(12, 15, 130, 20);
            spinEdit_AngleInput = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_AngleInput.SetBounds(150, 12, 200, 22);
            spinEdit_AngleInput.Properties.MinValue = -1000000000;
            spinEdit_AngleInput.Properties.MaxValue = 1000000000;
            Controls.Add(label_AngleInput);
            Controls.Add(spinEdit_AngleInput);
            label_LengthInput = new DevExpress.XtraEditors.LabelControl();
            label_LengthInput.Text = "长度:";
            label_LengthInput.SetBounds(12, 43, 130, 20);
            spinEdit_LengthInput = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_LengthInput.SetBounds(150, 40, 200, 22);
            spinEdit_LengthInput.Properties.MinValue = -1000000000;
            spinEdit_LengthInput.Properties.MaxValue = 1000000000;
            Controls.Add(label_LengthInput);
            Controls.Add(spinEdit_LengthInput);
            spinEdit_AngleInput.Properties.IsFloatValue = true;
            spinEdit_LengthInput.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 76, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 76, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "角度和长度";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 112);
            ResumeLayout(false);
        }
    }
}
