namespace RalteTec.MapEditor
{
    /// <summary>
    /// 删除微短线对话框
    /// </summary>
    public class ShortArcForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_MinLength;
        private DevExpress.XtraEditors.LabelControl label_MinLength;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public ShortArcForm(double m_minLength)
        {
            InitializeComponent();
            spinEdit_MinLength.Value = (decimal)m_minLength;
        }

        public double MinLength
        {
            get { return (double)spinEdit_MinLength.Value; }
            set { spinEdit_MinLength.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_MinLength = new DevExpress.XtraEditors.LabelControl();
            label_MinLength.Text = "最小长度:";
            label_MinLength.SetBounds(12, 15, 130, 20);
            spinEdit_MinLength = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_MinLength.SetBounds(150, 12, 200, 22);
            spinEdit_MinLength.Properties.MinValue = -1000000000;
            spinEdit_MinLength.Properties.MaxValue = 1000000000;
            Controls.Add(label_MinLength);
            Controls.Add(spinEdit_MinLength);
            spinEdit_MinLength.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 48, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 48, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "删除微短线";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
