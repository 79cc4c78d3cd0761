namespace RalteTec.MapEditor
{
    /// <summary>
    /// Abs Ang Len Form对话框
    /// </summary>
    public class AbsAngLenForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Value;
        private DevExpress.XtraEditors.LabelControl label_Value;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 输入角度（度，-360 到 360），标题为 caption
        /// </summary>
        public AbsAngLenForm(string caption, bool isAngle)
        {
            InitializeComponent();
            Text = caption;
            label_Value.Text = isAngle ? "角度(度):" : "长度:";
            if (isAngle)
            {
                spinEdit_Value.Properties.MinValue = -360;
                spinEdit_Value.Properties.MaxValue = 360;
            }
        }

        /// <summary>
        /// 输入长度（不小于 0），标题为 caption
        /// </summary>
        public AbsAngLenForm(string caption)
            : this(caption, false)
        {
            spinEdit_Value.Properties.MinValue = 0;
        }

        public double Value
        {
            get { return (double)spinEdit_Value.Value; }
            set { spinEdit_Value.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Value = new DevExpress.XtraEditors.LabelControl();
            label_Value.Text = "长度:";
            label_Value.SetBounds(12, 15, 130, 20);
            spinEdit_Value = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Value.SetBounds(150, 12, 200, 22);
            spinEdit_Value.Properties.MinValue = -1000000000;
            spinEdit_Value.Properties.MaxValue = 1000000000;
            Controls.Add(label_Value);
            Controls.Add(spinEdit_Value);
            spinEdit_Value.Properties.IsFloatValue = true;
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
            Text = "输入";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
