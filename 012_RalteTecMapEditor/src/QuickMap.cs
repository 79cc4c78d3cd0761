namespace RalteTec.MapEditor
{
    public class QuickMap
    {
        public QuickMap(RalteTec.GeoMap.Map activeMap, RalteTec.GeoObjects.Geometry.Rect rect)
        {
        }
        public object InitUI()
        {
            return default;
        }
        public static bool IsDataOk(object arg1)
        {
            return default;
        }
        public void ShowDialog()
        {
        }
        public RalteTec.PluginEngine.IApplication Application { get; set; }
    }
}
