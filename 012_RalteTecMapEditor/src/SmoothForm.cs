namespace RalteTec.MapEditor
{
    /// <summary>
    /// Smooth Form对话框
    /// </summary>
    public class SmoothForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_Radius;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SmoothMode;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SmoothMutual;
        private DevExpress.XtraEditors.LabelControl label_Radius;
        private DevExpress.XtraEditors.LabelControl label_SmoothMode;
        private DevExpress.XtraEditors.LabelControl label_SmoothMutual;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 修改光滑参数：从地图编辑参数的光滑半径开始；canMutual 为假时不能改互斥光滑
        /// </summary>
        public SmoothForm(RalteTec.GISControl.MapControl m_control, bool canMutual)
            : this(m_control)
        {
            checkEdit_SmoothMutual.Enabled = canMutual;
        }

        /// <summary>
        /// 从地图编辑参数的光滑半径开始
        /// </summary>
        public SmoothForm(RalteTec.GISControl.MapControl mapCtrl)
        {
            InitializeComponent();
            if (mapCtrl != null)
            {
                var param = new RalteTec.GeoMap.EditUtility.EditDefParam();
                mapCtrl.GisEnvironment.GetEditParam(ref param);
                Radius = param.SmoothRadius;
            }
        }

        public double Radius
        {
            get { return (double)spinEdit_Radius.Value; }
            set { spinEdit_Radius.Value = (decimal)value; }
        }

        public RalteTec.GISControl.IATool.SmoothMode SmoothMode
        {
            get { return comboBoxEdit_SmoothMode.SelectedIndex < 0 ? default(RalteTec.GISControl.IATool.SmoothMode) : (RalteTec.GISControl.IATool.SmoothMode)comboBoxEdit_SmoothMode.SelectedIndex; }
            set { comboBoxEdit_SmoothMode.SelectedIndex = (int)value; }
        }

        public bool SmoothMutual
        {
            get { return checkEdit_SmoothMutual.Checked; }
            set { checkEdit_SmoothMutual.Checked = value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Radius = new DevExpress.XtraEditors.LabelControl();
            label_Radius.Text = "光滑半径:";
            label_Radius.SetBounds(12, 15, 130, 20);
            spinEdit_Radius = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Radius.SetBounds(150, 12, 200, 22);
            spinEdit_Radius.Properties.MinValue = -1000000000;
            spinEdit_Radius.Properties.MaxValue = 1000000000;
            Controls.Add(label_Radius);
            Controls.Add(spinEdit_Radius);
            label_SmoothMode = new DevExpress.XtraEditors.LabelControl();
            label_SmoothMode.Text = "光滑方式:";
            label_SmoothMode.SetBounds(12, 43, 130, 20);
            comboBoxEdit_SmoothMode = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_SmoothMode.SetBounds(150, 40, 200, 22);
            comboBoxEdit_SmoothMode.Properties.Items.AddRange(new object[] { "贝塞尔", "B样条" });
            comboBoxEdit_SmoothMode.SelectedIndex = 0;
            Controls.Add(label_SmoothMode);
            Controls.Add(comboBoxEdit_SmoothMode);
            label_SmoothMutual = new DevExpress.XtraEditors.LabelControl();
            label_SmoothMutual.Text = "互斥光滑:";
            label_SmoothMutual.SetBounds(12, 71, 130, 20);
            checkEdit_SmoothMutual = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SmoothMutual.SetBounds(150, 68, 200, 22);
            Controls.Add(label_SmoothMutual);
            Controls.Add(checkEdit_SmoothMutual);
            spinEdit_Radius.Properties.IsFloatValue = true;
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
            Text = "光滑参数";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
