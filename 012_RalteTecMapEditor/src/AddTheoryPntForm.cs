namespace RalteTec.MapEditor
{
    /// <summary>
    /// Add Theory Pnt Form对话框
    /// </summary>
    public class AddTheoryPntForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RealityID;
        private DevExpress.XtraEditors.LabelControl label_RealityID;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 列出可选的控制点号（离捕捉点近的在前），选中第一个
        /// </summary>
        public AddTheoryPntForm(System.Collections.Generic.List<int> idList)
        {
            InitializeComponent();
            if (idList != null)
                foreach (int id in idList)
                    comboBoxEdit_RealityID.Properties.Items.Add(id);
            if (comboBoxEdit_RealityID.Properties.Items.Count > 0)
                comboBoxEdit_RealityID.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选控制点号
        /// </summary>
        public int RealityID
        {
            get { return comboBoxEdit_RealityID.SelectedItem is int ? (int)comboBoxEdit_RealityID.SelectedItem : -1; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_RealityID = new DevExpress.XtraEditors.LabelControl();
            label_RealityID.Text = "控制点号:";
            label_RealityID.SetBounds(12, 15, 130, 20);
            comboBoxEdit_RealityID = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_RealityID.Name = "comboBoxEdit_RealityID";
            comboBoxEdit_RealityID.SetBounds(150, 12, 200, 22);
            Controls.Add(label_RealityID);
            Controls.Add(comboBoxEdit_RealityID);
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
            Text = "添加理论点";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 84);
            ResumeLayout(false);
        }
    }
}
