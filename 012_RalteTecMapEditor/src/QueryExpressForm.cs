namespace RalteTec.MapEditor
{
    /// <summary>
    /// Query Express Form对话框
    /// </summary>
    public class QueryExpressForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textEdit_SqlExpress;
        private DevExpress.XtraEditors.LabelControl label_SqlExpress;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public QueryExpressForm(RalteTec.GeoDataBase.IVectorCls currentCls, string text)
        {
            InitializeComponent();
        }

        public QueryExpressForm(RalteTec.GISControl.MapControl ctrl)
        {
            InitializeComponent();
        }

        public RalteTec.GeoMap.MapLayer SelectedMapLayer { get; set; }

        public string SqlExpress
        {
            get { return textEdit_SqlExpress.Text; }
            set { textEdit_SqlExpress.Text = value ?? ""; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_SqlExpress = new DevExpress.XtraEditors.LabelControl();
            label_SqlExpress.Text = "Sql Express";
            label_SqlExpress.SetBounds(12, 15, 130, 20);
            textEdit_SqlExpress = new DevExpress.XtraEditors.TextEdit();
            textEdit_SqlExpress.SetBounds(150, 12, 200, 22);
            Controls.Add(label_SqlExpress);
            Controls.Add(textEdit_SqlExpress);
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
            Text = "Query Express Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
