namespace RalteTec.MapEditor
{
    /// <summary>
    /// Graph Change Form对话框
    /// </summary>
    public class GraphChangeForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_ChgParam;
        private DevExpress.XtraEditors.LabelControl label_ChgParam;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public GraphChangeForm(RalteTec.GeoObjects.Geometry.TransParams s_TransParams, RalteTec.GeoObjects.Geometry.Dot s_OrigDot, bool s_ChgParam)
        {
            InitializeComponent();
        }

        public bool GetChgParam()
        {
            return checkEdit_ChgParam.Checked;
        }

        public RalteTec.GeoObjects.Geometry.Dot GetOrigDot()
        {
            return default;
        }

        public RalteTec.GeoObjects.Geometry.TransParams GetTransParams()
        {
            return default;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ChgParam = new DevExpress.XtraEditors.LabelControl();
            label_ChgParam.Text = "Chg Param";
            label_ChgParam.SetBounds(12, 15, 130, 20);
            checkEdit_ChgParam = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ChgParam.SetBounds(150, 12, 200, 22);
            Controls.Add(label_ChgParam);
            Controls.Add(checkEdit_ChgParam);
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
            Text = "Graph Change Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
