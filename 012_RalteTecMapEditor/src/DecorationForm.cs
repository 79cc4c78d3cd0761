namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修饰物属性对话框：显示修饰物的参数面板，确定后由DecorationControl取出修改后的XML
    /// </summary>
    public class DecorationForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public DecorationForm(string xml, object type, object systemLib)
        {
            DecorationControl = new DecorationControl(type, xml, systemLib, false);
            InitializeComponent();
        }

        public DecorationControl DecorationControl { get; private set; }

        public bool SuitToControl { get; set; }

        private void InitializeComponent()
        {
            SuspendLayout();
            DecorationControl.SetBounds(0, 0, 380, 240);
            DecorationControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(DecorationControl);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 248, 80, 26);
            simpleButton_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 248, 80, 26);
            simpleButton_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "Decoration";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 284);
            ResumeLayout(false);
        }
    }
}
