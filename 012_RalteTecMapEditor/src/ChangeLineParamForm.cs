namespace RalteTec.MapEditor
{
    /// <summary>
    /// Change Line Param Form对话框
    /// </summary>
    public class ChangeLineParamForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_dtCenterX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_dtCenterY;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ZoomScaleX;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ZoomScaleY;
        private DevExpress.XtraEditors.LabelControl label_dtCenterX;
        private DevExpress.XtraEditors.LabelControl label_dtCenterY;
        private DevExpress.XtraEditors.LabelControl label_ZoomScaleX;
        private DevExpress.XtraEditors.LabelControl label_ZoomScaleY;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 从当前的缩放中心开始，比例为 100%
        /// </summary>
        public ChangeLineParamForm(RalteTec.GeoObjects.Geometry.Dot dotCenter)
        {
            InitializeComponent();
            dtCenter = dotCenter;
            ZoomScaleX = 100;
            ZoomScaleY = 100;
        }

        public RalteTec.GeoObjects.Geometry.Dot dtCenter
        {
            get { return new RalteTec.GeoObjects.Geometry.Dot((double)spinEdit_dtCenterX.Value, (double)spinEdit_dtCenterY.Value); }
            set
            {
                if (value == null)
                    return;
                spinEdit_dtCenterX.Value = (decimal)value.X;
                spinEdit_dtCenterY.Value = (decimal)value.Y;
            }
        }

        public double ZoomScaleX
        {
            get { return (double)spinEdit_ZoomScaleX.Value; }
            set { spinEdit_ZoomScaleX.Value = (decimal)value; }
        }

        public double ZoomScaleY
        {
            get { return (double)spinEdit_ZoomScaleY.Value; }
            set { spinEdit_ZoomScaleY.Value = (decimal)value; }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_dtCenterX = new DevExpress.XtraEditors.LabelControl();
            label_dtCenterX.Text = "中心X:";
            label_dtCenterX.SetBounds(12, 15, 130, 20);
            spinEdit_dtCenterX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_dtCenterX.SetBounds(150, 12, 200, 22);
            spinEdit_dtCenterX.Properties.MinValue = -1000000000;
            spinEdit_dtCenterX.Properties.MaxValue = 1000000000;
            Controls.Add(label_dtCenterX);
            Controls.Add(spinEdit_dtCenterX);
            label_dtCenterY = new DevExpress.XtraEditors.LabelControl();
            label_dtCenterY.Text = "中心Y:";
            label_dtCenterY.SetBounds(12, 43, 130, 20);
            spinEdit_dtCenterY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_dtCenterY.SetBounds(150, 40, 200, 22);
            spinEdit_dtCenterY.Properties.MinValue = -1000000000;
            spinEdit_dtCenterY.Properties.MaxValue = 1000000000;
            Controls.Add(label_dtCenterY);
            Controls.Add(spinEdit_dtCenterY);
            label_ZoomScaleX = new DevExpress.XtraEditors.LabelControl();
            label_ZoomScaleX.Text = "X向比例(%):";
            label_ZoomScaleX.SetBounds(12, 71, 130, 20);
            spinEdit_ZoomScaleX = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ZoomScaleX.SetBounds(150, 68, 200, 22);
            spinEdit_ZoomScaleX.Properties.MinValue = -1000000000;
            spinEdit_ZoomScaleX.Properties.MaxValue = 1000000000;
            Controls.Add(label_ZoomScaleX);
            Controls.Add(spinEdit_ZoomScaleX);
            label_ZoomScaleY = new DevExpress.XtraEditors.LabelControl();
            label_ZoomScaleY.Text = "Y向比例(%):";
            label_ZoomScaleY.SetBounds(12, 99, 130, 20);
            spinEdit_ZoomScaleY = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ZoomScaleY.SetBounds(150, 96, 200, 22);
            spinEdit_ZoomScaleY.Properties.MinValue = -1000000000;
            spinEdit_ZoomScaleY.Properties.MaxValue = 1000000000;
            Controls.Add(label_ZoomScaleY);
            Controls.Add(spinEdit_ZoomScaleY);
            spinEdit_dtCenterX.Properties.IsFloatValue = true;
            spinEdit_dtCenterY.Properties.IsFloatValue = true;
            spinEdit_ZoomScaleX.Properties.IsFloatValue = true;
            spinEdit_ZoomScaleY.Properties.IsFloatValue = true;
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 132, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 132, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "缩放参数";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 168);
            ResumeLayout(false);
        }
    }
}
