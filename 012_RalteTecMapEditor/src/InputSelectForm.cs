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

        /// <summary>
        /// 输入线或区（geomType）的方式与辅助方向
        /// </summary>
        public InputSelectForm(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoObjects.GeomType geomType)
        {
            InitializeComponent();
            Text = geomType == RalteTec.GeoObjects.GeomType.Line ? "输入线参数设置" : "输入区参数设置";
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
            return comboBoxEdit_LinType.SelectedIndex < 0 ? default(LinType) : (LinType)comboBoxEdit_LinType.SelectedIndex;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_Angle = new DevExpress.XtraEditors.LabelControl();
            label_Angle.Text = "辅助方向角(度):";
            label_Angle.SetBounds(12, 15, 130, 20);
            spinEdit_Angle = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_Angle.SetBounds(150, 12, 200, 22);
            spinEdit_Angle.Properties.MinValue = -1000000000;
            spinEdit_Angle.Properties.MaxValue = 1000000000;
            Controls.Add(label_Angle);
            Controls.Add(spinEdit_Angle);
            label_IsAngle = new DevExpress.XtraEditors.LabelControl();
            label_IsAngle.Text = "使用辅助方向:";
            label_IsAngle.SetBounds(12, 43, 130, 20);
            checkEdit_IsAngle = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_IsAngle.SetBounds(150, 40, 200, 22);
            Controls.Add(label_IsAngle);
            Controls.Add(checkEdit_IsAngle);
            label_LinType = new DevExpress.XtraEditors.LabelControl();
            label_LinType.Text = "输入方式:";
            label_LinType.SetBounds(12, 71, 130, 20);
            comboBoxEdit_LinType = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_LinType.SetBounds(150, 68, 200, 22);
            comboBoxEdit_LinType.Properties.Items.AddRange(new object[] { "折线", "光滑曲线", "双线", "圆心半径弧", "三点弧", "矩形", "平行四边形",
                "圆心半径圆", "内切圆", "外接圆", "椭圆", "正交线", "正交矩形", "节点连线" });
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
            Text = "输入参数设置";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 140);
            ResumeLayout(false);
        }
    }
}
