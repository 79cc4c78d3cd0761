namespace RalteTec.MapEditor
{
    public class ChartThemeUI : DevExpress.XtraEditors.XtraUserControl
    {
        public ChartThemeUI(RalteTec.PluginEngine.IApplication app)
        {
        }
        public void Apply()
        {
        }
        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
        }
        public void SetRTRefresh(bool @checked)
        {
        }
    }
}
