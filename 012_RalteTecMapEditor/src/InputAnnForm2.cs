namespace RalteTec.MapEditor
{
    /// <summary>
    /// 输入注记对话框
    /// </summary>
    public class InputAnnForm2 : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textEdit_AnnText;
        private DevExpress.XtraEditors.LabelControl label_AnnText;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public InputAnnForm2(RalteTec.GISControl.MapControl mapCtrl)
        {
            InitializeComponent();
        }

        public string AnnText
        {
            get { return textEdit_AnnText.Text; }
            set { textEdit_AnnText.Text = value ?? ""; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_AnnText = new DevExpress.XtraEditors.LabelControl();
            label_AnnText.Text = "注记内容:";
            label_AnnText.SetBounds(12, 15, 130, 20);
            textEdit_AnnText = new DevExpress.XtraEditors.TextEdit();
            textEdit_AnnText.SetBounds(150, 12, 200, 22);
            Controls.Add(label_AnnText);
            Controls.Add(textEdit_AnnText);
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
            Text = "输入注记";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
