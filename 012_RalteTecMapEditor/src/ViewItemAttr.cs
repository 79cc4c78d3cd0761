namespace RalteTec.MapEditor
{
    public class ViewItemAttr : DevExpress.XtraEditors.XtraUserControl
    {
        public ViewItemAttr(RalteTec.PluginEngine.IApplication app)
        {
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
        public bool KeepOnOtherView { get; set; }
    }
}
