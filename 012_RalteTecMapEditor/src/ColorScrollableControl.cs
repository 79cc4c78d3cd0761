namespace RalteTec.MapEditor
{
    /// <summary>
    /// Color Scrollable Control控件
    /// </summary>
    public class ColorScrollableControl : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.SpinEdit spinEdit_SelectColorNumber;
        private DevExpress.XtraEditors.LabelControl label_SelectColorNumber;

        public ColorScrollableControl()
        {
            InitializeComponent();
        }

        public int SelectColorNumber
        {
            get { return (int)spinEdit_SelectColorNumber.Value; }
            set { spinEdit_SelectColorNumber.Value = (decimal)value; }
        }

        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;

        public void Init(RalteTec.GeoMap.ColorLibrary colorLibrary, object arg2)
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_SelectColorNumber = new DevExpress.XtraEditors.LabelControl();
            label_SelectColorNumber.Text = "Select Color Number";
            label_SelectColorNumber.SetBounds(12, 15, 130, 20);
            spinEdit_SelectColorNumber = new DevExpress.XtraEditors.SpinEdit();
            spinEdit_SelectColorNumber.SetBounds(150, 12, 200, 22);
            spinEdit_SelectColorNumber.Properties.MinValue = -1000000000;
            spinEdit_SelectColorNumber.Properties.MaxValue = 1000000000;
            Controls.Add(label_SelectColorNumber);
            Controls.Add(spinEdit_SelectColorNumber);
            spinEdit_SelectColorNumber.Properties.IsFloatValue = false;
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
