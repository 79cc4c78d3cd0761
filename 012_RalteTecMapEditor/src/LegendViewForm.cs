namespace RalteTec.MapEditor
{
    /// <summary>
    /// Legend View Form对话框
    /// </summary>
    public class LegendViewForm : DevExpress.XtraEditors.XtraForm
    {
        // 点、线、区、注记各一个勾选框，依次对应 ShowLegendItemType 的 Point、Line、Region、Annotation 位
        private DevExpress.XtraEditors.CheckEdit[] checkEdit_ShowLegendItemType;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowToolTip;
        private DevExpress.XtraEditors.LabelControl label_ShowLegendItemType;
        private DevExpress.XtraEditors.LabelControl label_ShowToolTip;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 从图例板当前的显示方式开始
        /// </summary>
        public LegendViewForm(RalteTec.GeoMap.ShowLegendItemType m_ShowLegendItemType, bool m_ShowToolTip)
        {
            InitializeComponent();
            ShowLegendItemType = m_ShowLegendItemType;
            ShowToolTip = m_ShowToolTip;
        }

        /// <summary>
        /// 勾选的图例项类型（位组合）
        /// </summary>
        public RalteTec.GeoMap.ShowLegendItemType ShowLegendItemType
        {
            get
            {
                RalteTec.GeoMap.ShowLegendItemType kinds = default(RalteTec.GeoMap.ShowLegendItemType);
                for (int i = 0; i < checkEdit_ShowLegendItemType.Length; i++)
                    if (checkEdit_ShowLegendItemType[i].Checked)
                        kinds |= (RalteTec.GeoMap.ShowLegendItemType)(1 << i);
                return kinds;
            }
            set
            {
                for (int i = 0; i < checkEdit_ShowLegendItemType.Length; i++)
                    checkEdit_ShowLegendItemType[i].Checked = ((int)value & (1 << i)) != 0;
            }
        }

        public bool ShowToolTip
        {
            get { return checkEdit_ShowToolTip.Checked; }
            set { checkEdit_ShowToolTip.Checked = value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ShowLegendItemType = new DevExpress.XtraEditors.LabelControl();
            label_ShowLegendItemType.Text = "显示图例项类型:";
            label_ShowLegendItemType.SetBounds(12, 15, 130, 20);
            Controls.Add(label_ShowLegendItemType);
            string[] kinds = { "点", "线", "区", "注记" };
            checkEdit_ShowLegendItemType = new DevExpress.XtraEditors.CheckEdit[kinds.Length];
            for (int i = 0; i < kinds.Length; i++)
            {
                checkEdit_ShowLegendItemType[i] = new DevExpress.XtraEditors.CheckEdit();
                checkEdit_ShowLegendItemType[i].Text = kinds[i];
                checkEdit_ShowLegendItemType[i].SetBounds(150 + 52 * i, 12, 50, 22);
                Controls.Add(checkEdit_ShowLegendItemType[i]);
            }
            label_ShowToolTip = new DevExpress.XtraEditors.LabelControl();
            label_ShowToolTip.Text = "显示提示:";
            label_ShowToolTip.SetBounds(12, 43, 130, 20);
            checkEdit_ShowToolTip = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ShowToolTip.SetBounds(150, 40, 200, 22);
            Controls.Add(label_ShowToolTip);
            Controls.Add(checkEdit_ShowToolTip);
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
            Text = "图例显示选项";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 112);
            ResumeLayout(false);
        }
    }
}
