namespace RalteTec.MapEditor
{
    /// <summary>
    /// Inter Active Query Form对话框
    /// </summary>
    public class InterActiveQueryForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_InteractMode;
        private DevExpress.XtraEditors.SpinEdit spinEdit_QueryType;
        private DevExpress.XtraEditors.LabelControl label_InteractMode;
        private DevExpress.XtraEditors.LabelControl label_QueryType;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public InterActiveQueryForm(RalteTec.GISControl.MapControl mapControl)
        {
            InitializeComponent();
        }

        public int InteractMode
        {
            get { return (int)spinEdit_InteractMode.Value; }
            set { spinEdit_InteractMode.Value = (decimal)value; }
        }

        public System.Data.DataTable LayerDataTable { get; set; }

        public int QueryType
        {
            get { return (int)spinEdit_QueryType.Value; }
            set { spinEdit_QueryType.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_InteractMode = new DevExpress.XtraEditors.LabelControl();
            label_InteractMode.Text = "Interact Mode";
            label_InteractMode.SetBounds(12, 15, 130, 20);
            spinEdit_InteractMode = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_InteractMode.SetBounds(150, 12, 200, 22);
            spinEdit_InteractMode.Properties.MinValue = -1000000000;
            spinEdit_InteractMode.Properties.MaxValue = 1000000000;
            Controls.Add(label_InteractMode);
            Controls.Add(spinEdit_InteractMode);
            label_QueryType = new DevExpress.XtraEditors.LabelControl();
            label_QueryType.Text = "Query Type";
            label_QueryType.SetBounds(12, 43, 130, 20);
            spinEdit_QueryType = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_QueryType.SetBounds(150, 40, 200, 22);
            spinEdit_QueryType.Properties.MinValue = -1000000000;
            spinEdit_QueryType.Properties.MaxValue = 1000000000;
            Controls.Add(label_QueryType);
            Controls.Add(spinEdit_QueryType);
            spinEdit_InteractMode.Properties.IsFloatValue = false;
            spinEdit_QueryType.Properties.IsFloatValue = false;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 76, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 76, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "Inter Active Query Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 112);
            ResumeLayout(false);
        }
    }
}
