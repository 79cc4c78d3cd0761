namespace RalteTec.MapEditor
{
    /// <summary>
    /// Single Select Oid Form对话框
    /// </summary>
    public class SingleSelectOidForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Oid;
        private DevExpress.XtraEditors.LabelControl label_Oid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public SingleSelectOidForm(RalteTec.GeoMap.SelectSet selset, RalteTec.GISControl.MapControl m_control)
        {
            InitializeComponent();
        }

        public RalteTec.GeoMap.MapLayer Layer { get; set; }

        public long Oid
        {
            get { return (long)spinEdit_Oid.Value; }
            set { spinEdit_Oid.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Oid = new DevExpress.XtraEditors.LabelControl();
            label_Oid.Text = "Oid";
            label_Oid.SetBounds(12, 15, 130, 20);
            spinEdit_Oid = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Oid.SetBounds(150, 12, 200, 22);
            spinEdit_Oid.Properties.MinValue = -1000000000;
            spinEdit_Oid.Properties.MaxValue = 1000000000;
            Controls.Add(label_Oid);
            Controls.Add(spinEdit_Oid);
            spinEdit_Oid.Properties.IsFloatValue = false;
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
            Text = "Single Select Oid Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
