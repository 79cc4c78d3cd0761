namespace RalteTec.MapEditor
{
    /// <summary>
    /// 合并对话框
    /// </summary>
    public class CombinateForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CombinateType;
        private DevExpress.XtraEditors.LabelControl label_CombinateType;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        public CombinateForm()
        {
            InitializeComponent();
        }

        public RalteTec.GISControl.IATool.CombinateType GetCombinateType()
        {
            return comboBoxEdit_CombinateType.SelectedIndex < 0 ? default(RalteTec.GISControl.IATool.CombinateType) : (RalteTec.GISControl.IATool.CombinateType)System.Enum.Parse(typeof(RalteTec.GISControl.IATool.CombinateType), (string)comboBoxEdit_CombinateType.SelectedItem);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_CombinateType = new DevExpress.XtraEditors.LabelControl();
            label_CombinateType.Text = "合并方式:";
            label_CombinateType.SetBounds(12, 15, 130, 20);
            comboBoxEdit_CombinateType = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_CombinateType.SetBounds(150, 12, 200, 22);
            comboBoxEdit_CombinateType.Properties.Items.AddRange(System.Enum.GetNames(typeof(RalteTec.GISControl.IATool.CombinateType)));
            comboBoxEdit_CombinateType.SelectedIndex = 0;
            Controls.Add(label_CombinateType);
            Controls.Add(comboBoxEdit_CombinateType);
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
            Text = "合并";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
