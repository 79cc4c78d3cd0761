namespace RalteTec.MapEditor
{
    /// <summary>
    /// Color Edit Form对话框：在 RGB 或 CMYK 编辑器中编辑一个库颜色及其颜色号（新建时颜色号默认为第一个空闲号，没有空闲号时为追加）
    /// </summary>
    public class ColorEditForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_ColorNo;
        private DevExpress.XtraEditors.LabelControl label_ColorNo;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private RGBcolorEditUI rgbEditUI;
        private CMYKcolorEditUI cmykEditUI;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private readonly RalteTec.GeoMap.Color color;
        private bool isUpdating;

        /// <summary>
        /// The colour is edited in the RGB editor or the CMYK editor (with the library's special colours); each follows
        /// the other. isNewColor: a new colour, whose number starts at the first free one.
        /// </summary>
        public ColorEditForm(RalteTec.GeoMap.ColorLibrary clrLib, RalteTec.GeoMap.Color clr, bool isNewColor)
        {
            color = clr != null ? clr.Clone() : new RalteTec.GeoMap.Color { R = 255, G = 255, B = 255 };
            rgbEditUI = new RGBcolorEditUI(clrLib, color);
            cmykEditUI = new CMYKcolorEditUI(clrLib, color);
            InitializeComponent();
            rgbEditUI.ColorChanged += rgbEditUI_ColorChanged;
            cmykEditUI.ColorChanged += cmykEditUI_ColorChanged;
            if (isNewColor)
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
            System.Drawing.Color rgb = rgbEditUI.GetColor();
            result.SetRGB(rgb.R, rgb.G, rgb.B);
            result.ColorNo = ColorNo;
            return result;
        }

        private void rgbEditUI_ColorChanged(object sender, System.EventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;
            System.Drawing.Color rgb = rgbEditUI.GetColor();
            color.SetRGB(rgb.R, rgb.G, rgb.B);
            cmykEditUI.UpdateColor();
            isUpdating = false;
        }

        private void cmykEditUI_ColorChanged(object sender, System.EventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;
            rgbEditUI.UpdateColor(System.Drawing.Color.FromArgb(color.R, color.G, color.B));
            isUpdating = false;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_ColorNo = new DevExpress.XtraEditors.LabelControl();
            label_ColorNo.Text = "颜色号:";
            label_ColorNo.SetBounds(12, 15, 130, 20);
            spinEdit_ColorNo = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_ColorNo.SetBounds(150, 12, 200, 22);
            spinEdit_ColorNo.Properties.MinValue = 0;
            spinEdit_ColorNo.Properties.MaxValue = 1000000000;
            spinEdit_ColorNo.Properties.IsFloatValue = false;
            Controls.Add(label_ColorNo);
            Controls.Add(spinEdit_ColorNo);
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            tabControl.SetBounds(12, 44, 380, 250);
            var rgbPage = new DevExpress.XtraTab.XtraTabPage { Text = "RGB" };
            rgbEditUI.Dock = System.Windows.Forms.DockStyle.Fill;
            rgbPage.Controls.Add(rgbEditUI);
            var cmykPage = new DevExpress.XtraTab.XtraTabPage { Text = "CMYK" };
            cmykEditUI.Dock = System.Windows.Forms.DockStyle.Fill;
            cmykPage.Controls.Add(cmykEditUI);
            tabControl.TabPages.Add(rgbPage);
            tabControl.TabPages.Add(cmykPage);
            Controls.Add(tabControl);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton_OK.SetBounds(222, 304, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(312, 304, 80, 26);
            Controls.Add(simpleButton_OK);
            Controls.Add(simpleButton_Cancel);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "颜色";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(404, 340);
            ResumeLayout(false);
        }
    }
}
