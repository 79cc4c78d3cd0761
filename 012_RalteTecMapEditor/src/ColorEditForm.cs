namespace RalteTec.MapEditor
{
    /// <summary>
    /// Color Edit Form对话框：编辑一个库颜色的 RGB 和颜色号（新建时颜色号默认为第一个空闲号，没有空闲号时为追加）
    /// </summary>
    public class ColorEditForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_ColorNo;
        private DevExpress.XtraEditors.LabelControl label_ColorNo;
        private DevExpress.XtraEditors.SpinEdit spinEdit_R;
        private DevExpress.XtraEditors.SpinEdit spinEdit_G;
        private DevExpress.XtraEditors.SpinEdit spinEdit_B;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private readonly RalteTec.GeoMap.Color color;

        public ColorEditForm(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color clr, bool arg3)
        {
            InitializeComponent();
            color = clr != null ? clr.Clone() : new RalteTec.GeoMap.Color();
            spinEdit_R.Value = color.R;
            spinEdit_G.Value = color.G;
            spinEdit_B.Value = color.B;
            if (arg3)
            {
                int[] free = clrLib == null ? new int[0] : clrLib.GetCanUseColorNos();
                ColorNo = free != null && free.Length > 0 ? free[0] : (clrLib == null ? 0 : clrLib.ColorCount);
            }
            else
                ColorNo = color.ColorNo;
        }

        public int ColorNo
        {
            get { return (int)spinEdit_ColorNo.Value; }
            set { spinEdit_ColorNo.Value = (decimal)value; }
        }

        public RalteTec.GeoMap.Color GetColor()
        {
            RalteTec.GeoMap.Color result = color.Clone();
            result.SetRGB((byte)spinEdit_R.Value, (byte)spinEdit_G.Value, (byte)spinEdit_B.Value);
            result.ColorNo = ColorNo;
            return result;
        }

        private DevExpress.XtraEditors.SpinEdit AddRow(string caption, int top, decimal max)
        {
            var label = new DevExpress.XtraEditors.LabelControl();
            label.Text = caption;
            label.SetBounds(12, top + 3, 130, 20);
            var spin = new DevExpress.XtraEditors.SpinEdit();
            spin.SetBounds(150, top, 200, 22);
            spin.Properties.MinValue = 0;
            spin.Properties.MaxValue = max;
            spin.Properties.IsFloatValue = false;
            Controls.Add(label);
            Controls.Add(spin);
            return spin;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ColorNo = new DevExpress.XtraEditors.LabelControl();
            label_ColorNo.Text = "Color No";
            label_ColorNo.SetBounds(12, 15, 130, 20);
            spinEdit_ColorNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ColorNo.SetBounds(150, 12, 200, 22);
            spinEdit_ColorNo.Properties.MinValue = 0;
            spinEdit_ColorNo.Properties.MaxValue = 1000000000;
            Controls.Add(label_ColorNo);
            Controls.Add(spinEdit_ColorNo);
            spinEdit_ColorNo.Properties.IsFloatValue = false;
            spinEdit_R = AddRow("Red", 42, 255);
            spinEdit_G = AddRow("Green", 72, 255);
            spinEdit_B = AddRow("Blue", 102, 255);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(190, 138, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(280, 138, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "Color";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(380, 174);
            ResumeLayout(false);
        }
    }
}
