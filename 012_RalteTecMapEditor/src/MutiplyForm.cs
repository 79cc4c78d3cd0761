namespace RalteTec.MapEditor
{
    /// <summary>
    /// Mutiply Form对话框
    /// </summary>
    public class MutiplyForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_ElpTransParamIndex;
        private DevExpress.XtraEditors.TextEdit textEdit_GDBPath;
        private DevExpress.XtraEditors.LabelControl label_ElpTransParamIndex;
        private DevExpress.XtraEditors.LabelControl label_GDBPath;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public MutiplyForm()
        {
            InitializeComponent();
        }

        public object bname { get; set; }

        public RalteTec.GeoObjects.SpatialRef.SRefData desRef { get; set; }

        public int ElpTransParamIndex
        {
            get { return (int)spinEdit_ElpTransParamIndex.Value; }
            set { spinEdit_ElpTransParamIndex.Value = (decimal)value; }
        }

        public string GDBPath
        {
            get { return textEdit_GDBPath.Text; }
            set { textEdit_GDBPath.Text = value ?? ""; }
        }

        public object pname { get; set; }

        public object WindowsPath { get; set; }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ElpTransParamIndex = new DevExpress.XtraEditors.LabelControl();
            label_ElpTransParamIndex.Text = "Elp Trans Param Index";
            label_ElpTransParamIndex.SetBounds(12, 15, 130, 20);
            spinEdit_ElpTransParamIndex = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ElpTransParamIndex.SetBounds(150, 12, 200, 22);
            spinEdit_ElpTransParamIndex.Properties.MinValue = -1000000000;
            spinEdit_ElpTransParamIndex.Properties.MaxValue = 1000000000;
            Controls.Add(label_ElpTransParamIndex);
            Controls.Add(spinEdit_ElpTransParamIndex);
            label_GDBPath = new DevExpress.XtraEditors.LabelControl();
            label_GDBPath.Text = "GDBPath";
            label_GDBPath.SetBounds(12, 43, 130, 20);
            textEdit_GDBPath = new DevExpress.XtraEditors.TextEdit();
            textEdit_GDBPath.SetBounds(150, 40, 200, 22);
            Controls.Add(label_GDBPath);
            Controls.Add(textEdit_GDBPath);
            spinEdit_ElpTransParamIndex.Properties.IsFloatValue = false;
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
            Text = "Mutiply Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 112);
            ResumeLayout(false);
        }
    }
}
