namespace RalteTec.MapEditor
{
    /// <summary>
    /// 组名称对话框
    /// </summary>
    public class GroupNameForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textEdit_NewText;
        private DevExpress.XtraEditors.LabelControl label_NewText;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public GroupNameForm()
        {
            InitializeComponent();
        }

        public string NewText
        {
            get { return textEdit_NewText.Text; }
            set { textEdit_NewText.Text = value ?? ""; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_NewText = new DevExpress.XtraEditors.LabelControl();
            label_NewText.Text = "组名:";
            label_NewText.SetBounds(12, 15, 130, 20);
            textEdit_NewText = new DevExpress.XtraEditors.TextEdit();
            textEdit_NewText.SetBounds(150, 12, 200, 22);
            Controls.Add(label_NewText);
            Controls.Add(textEdit_NewText);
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
            Text = "组名称";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
