namespace RalteTec.MapEditor
{
    /// <summary>
    /// Rs Project Value Form对话框
    /// </summary>
    public class RsProjectValueForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_chResmpType;
        private DevExpress.XtraEditors.SpinEdit spinEdit_quickProject;
        private DevExpress.XtraEditors.SpinEdit spinEdit_type;
        private DevExpress.XtraEditors.LabelControl label_chResmpType;
        private DevExpress.XtraEditors.LabelControl label_quickProject;
        private DevExpress.XtraEditors.LabelControl label_type;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public RsProjectValueForm(int[] arg1, RalteTec.GeoObjects.Geometry.ElpTransParam elpTransParam)
        {
            InitializeComponent();
        }

        public int chResmpType
        {
            get { return (int)spinEdit_chResmpType.Value; }
            set { spinEdit_chResmpType.Value = (decimal)value; }
        }

        public object param { get; set; }

        public int quickProject
        {
            get { return (int)spinEdit_quickProject.Value; }
            set { spinEdit_quickProject.Value = (decimal)value; }
        }

        public int type
        {
            get { return (int)spinEdit_type.Value; }
            set { spinEdit_type.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_chResmpType = new DevExpress.XtraEditors.LabelControl();
            label_chResmpType.Text = "ch Resmp Type";
            label_chResmpType.SetBounds(12, 15, 130, 20);
            spinEdit_chResmpType = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_chResmpType.SetBounds(150, 12, 200, 22);
            spinEdit_chResmpType.Properties.MinValue = -1000000000;
            spinEdit_chResmpType.Properties.MaxValue = 1000000000;
            Controls.Add(label_chResmpType);
            Controls.Add(spinEdit_chResmpType);
            label_quickProject = new DevExpress.XtraEditors.LabelControl();
            label_quickProject.Text = "quick Project";
            label_quickProject.SetBounds(12, 43, 130, 20);
            spinEdit_quickProject = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_quickProject.SetBounds(150, 40, 200, 22);
            spinEdit_quickProject.Properties.MinValue = -1000000000;
            spinEdit_quickProject.Properties.MaxValue = 1000000000;
            Controls.Add(label_quickProject);
            Controls.Add(spinEdit_quickProject);
            label_type = new DevExpress.XtraEditors.LabelControl();
            label_type.Text = "type";
            label_type.SetBounds(12, 71, 130, 20);
            spinEdit_type = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_type.SetBounds(150, 68, 200, 22);
            spinEdit_type.Properties.MinValue = -1000000000;
            spinEdit_type.Properties.MaxValue = 1000000000;
            Controls.Add(label_type);
            Controls.Add(spinEdit_type);
            spinEdit_chResmpType.Properties.IsFloatValue = false;
            spinEdit_quickProject.Properties.IsFloatValue = false;
            spinEdit_type.Properties.IsFloatValue = false;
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
            Text = "Rs Project Value Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
