namespace RalteTec.MapEditor
{
    /// <summary>
    /// Color Edit Form对话框
    /// </summary>
    public class ColorEditForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_ColorNo;
        private DevExpress.XtraEditors.LabelControl label_ColorNo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public ColorEditForm(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color clr, bool arg3)
        {
            InitializeComponent();
        }

        public int ColorNo
        {
            get { return (int)spinEdit_ColorNo.Value; }
            set { spinEdit_ColorNo.Value = (decimal)value; }
        }

        public RalteTec.GeoMap.Color GetColor()
        {
            return default;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ColorNo = new DevExpress.XtraEditors.LabelControl();
            label_ColorNo.Text = "Color No";
            label_ColorNo.SetBounds(12, 15, 130, 20);
            spinEdit_ColorNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ColorNo.SetBounds(150, 12, 200, 22);
            spinEdit_ColorNo.Properties.MinValue = -1000000000;
            spinEdit_ColorNo.Properties.MaxValue = 1000000000;
            Controls.Add(label_ColorNo);
            Controls.Add(spinEdit_ColorNo);
            spinEdit_ColorNo.Properties.IsFloatValue = false;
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
            Text = "Color Edit Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
