namespace RalteTec.MapEditor
{
    /// <summary>
    /// 导入TrueType字体对话框
    /// </summary>
    public class ImportTTFForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_ConvertToVector;
        private DevExpress.XtraEditors.TextEdit textEdit_FontName;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SelectValue;
        private DevExpress.XtraEditors.LabelControl label_ConvertToVector;
        private DevExpress.XtraEditors.LabelControl label_FontName;
        private DevExpress.XtraEditors.LabelControl label_SelectValue;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public ImportTTFForm()
        {
            InitializeComponent();
        }

        public bool ConvertToVector
        {
            get { return checkEdit_ConvertToVector.Checked; }
            set { checkEdit_ConvertToVector.Checked = value; }
        }

        public string FontName
        {
            get { return textEdit_FontName.Text; }
            set { textEdit_FontName.Text = value ?? ""; }
        }

        public int SelectValue
        {
            get { return (int)spinEdit_SelectValue.Value; }
            set { spinEdit_SelectValue.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ConvertToVector = new DevExpress.XtraEditors.LabelControl();
            label_ConvertToVector.Text = "转为矢量:";
            label_ConvertToVector.SetBounds(12, 15, 130, 20);
            checkEdit_ConvertToVector = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ConvertToVector.SetBounds(150, 12, 200, 22);
            Controls.Add(label_ConvertToVector);
            Controls.Add(checkEdit_ConvertToVector);
            label_FontName = new DevExpress.XtraEditors.LabelControl();
            label_FontName.Text = "字体名称:";
            label_FontName.SetBounds(12, 43, 130, 20);
            textEdit_FontName = new DevExpress.XtraEditors.TextEdit();
            textEdit_FontName.SetBounds(150, 40, 200, 22);
            Controls.Add(label_FontName);
            Controls.Add(textEdit_FontName);
            label_SelectValue = new DevExpress.XtraEditors.LabelControl();
            label_SelectValue.Text = "字符编码:";
            label_SelectValue.SetBounds(12, 71, 130, 20);
            spinEdit_SelectValue = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_SelectValue.SetBounds(150, 68, 200, 22);
            spinEdit_SelectValue.Properties.MinValue = -1000000000;
            spinEdit_SelectValue.Properties.MaxValue = 1000000000;
            Controls.Add(label_SelectValue);
            Controls.Add(spinEdit_SelectValue);
            spinEdit_SelectValue.Properties.IsFloatValue = false;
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
            Text = "导入TrueType字体";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
