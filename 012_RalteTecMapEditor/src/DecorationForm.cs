namespace RalteTec.MapEditor
{
    /// <summary>
    /// Decoration Form对话框
    /// </summary>
    public class DecorationForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_SuitToControl;
        private DevExpress.XtraEditors.LabelControl label_SuitToControl;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public DecorationForm(string xml, object type, object arg3)
        {
            InitializeComponent();
        }

        public DecorationControl DecorationControl { get; set; }

        public bool SuitToControl
        {
            get { return checkEdit_SuitToControl.Checked; }
            set { checkEdit_SuitToControl.Checked = value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_SuitToControl = new DevExpress.XtraEditors.LabelControl();
            label_SuitToControl.Text = "Suit To Control";
            label_SuitToControl.SetBounds(12, 15, 130, 20);
            checkEdit_SuitToControl = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SuitToControl.SetBounds(150, 12, 200, 22);
            Controls.Add(label_SuitToControl);
            Controls.Add(checkEdit_SuitToControl);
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
            Text = "Decoration Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
