namespace RalteTec.MapEditor
{
    /// <summary>
    /// Input Select Form对话框
    /// </summary>
    public class InputSelectForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Angle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsAngle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LinType;
        private DevExpress.XtraEditors.LabelControl label_Angle;
        private DevExpress.XtraEditors.LabelControl label_IsAngle;
        private DevExpress.XtraEditors.LabelControl label_LinType;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public InputSelectForm(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoObjects.GeomType line)
        {
            InitializeComponent();
        }

        public double Angle
        {
            get { return (double)spinEdit_Angle.Value; }
            set { spinEdit_Angle.Value = (decimal)value; }
        }

        public bool IsAngle
        {
            get { return checkEdit_IsAngle.Checked; }
            set { checkEdit_IsAngle.Checked = value; }
        }

        public LinType GetLinType()
        {
            return comboBoxEdit_LinType.SelectedIndex < 0 ? default(LinType) : (LinType)System.Enum.Parse(typeof(LinType), (string)comboBoxEdit_LinType.SelectedItem);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Angle = new DevExpress.XtraEditors.LabelControl();
            label_Angle.Text = "Angle";
            label_Angle.SetBounds(12, 15, 130, 20);
            spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Angle.SetBounds(150, 12, 200, 22);
            spinEdit_Angle.Properties.MinValue = -1000000000;
            spinEdit_Angle.Properties.MaxValue = 1000000000;
            Controls.Add(label_Angle);
            Controls.Add(spinEdit_Angle);
            label_IsAngle = new DevExpress.XtraEditors.LabelControl();
            label_IsAngle.Text = "Is Angle";
            label_IsAngle.SetBounds(12, 43, 130, 20);
            checkEdit_IsAngle = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_IsAngle.SetBounds(150, 40, 200, 22);
            Controls.Add(label_IsAngle);
            Controls.Add(checkEdit_IsAngle);
            label_LinType = new DevExpress.XtraEditors.LabelControl();
            label_LinType.Text = "Lin Type";
            label_LinType.SetBounds(12, 71, 130, 20);
            comboBoxEdit_LinType = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_LinType.SetBounds(150, 68, 200, 22);
            comboBoxEdit_LinType.Properties.Items.AddRange(System.Enum.GetNames(typeof(LinType)));
            comboBoxEdit_LinType.SelectedIndex = 0;
            Controls.Add(label_LinType);
            Controls.Add(comboBoxEdit_LinType);
            spinEdit_Angle.Properties.IsFloatValue = true;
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
            Text = "Input Select Form";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
