namespace RalteTec.MapEditor
{
    /// <summary>
    /// Add Theory Pnt Form对话框
    /// </summary>
    public class AddTheoryPntForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_RealityID;
        private DevExpress.XtraEditors.LabelControl label_RealityID;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public AddTheoryPntForm(System.Collections.Generic.List<int> idList)
        {
            InitializeComponent();
        }

        public int RealityID
        {
            get { return (int)spinEdit_RealityID.Value; }
            set { spinEdit_RealityID.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_RealityID = new DevExpress.XtraEditors.LabelControl();
            label_RealityID.Text = "Reality ID";
            label_RealityID.SetBounds(12, 15, 130, 20);
            spinEdit_RealityID = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_RealityID.SetBounds(150, 12, 200, 22);
            spinEdit_RealityID.Properties.MinValue = -1000000000;
            spinEdit_RealityID.Properties.MaxValue = 1000000000;
            Controls.Add(label_RealityID);
            Controls.Add(spinEdit_RealityID);
            spinEdit_RealityID.Properties.IsFloatValue = false;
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
            Text = "Add Theory Pnt Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
