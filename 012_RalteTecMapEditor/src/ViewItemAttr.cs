namespace RalteTec.MapEditor
{
    /// <summary>
    /// View Item Attr控件
    /// </summary>
    public class ViewItemAttr : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_KeepOnOtherView;
        private DevExpress.XtraEditors.LabelControl label_KeepOnOtherView;

        public ViewItemAttr(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public bool KeepOnOtherView
        {
            get { return checkEdit_KeepOnOtherView.Checked; }
            set { checkEdit_KeepOnOtherView.Checked = value; }
        }

        public event RalteTec.GeoMap.SelectSet.SelectSetChangedHandler SelectionChanged;

        public static void BeginChanged()
        {
        }

        public static void EndChanged()
        {
        }

        public static object GetFilter(RalteTec.GISControl.MapControl mapControl)
        {
            return default;
        }

        public object GetSelection()
        {
            return default;
        }

        public static void RefreshDots()
        {
        }

        public static void SetFilter(RalteTec.GISControl.MapControl mapControl, object objFilter)
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            label_KeepOnOtherView = new DevExpress.XtraEditors.LabelControl();
            label_KeepOnOtherView.Text = "Keep On Other View";
            label_KeepOnOtherView.SetBounds(12, 15, 130, 20);
            checkEdit_KeepOnOtherView = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_KeepOnOtherView.SetBounds(150, 12, 200, 22);
            Controls.Add(label_KeepOnOtherView);
            Controls.Add(checkEdit_KeepOnOtherView);
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
