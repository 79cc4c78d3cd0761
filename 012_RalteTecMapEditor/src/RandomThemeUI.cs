namespace RalteTec.MapEditor
{
    public class RandomThemeUI : DevExpress.XtraEditors.XtraUserControl
    {
        public RandomThemeUI(RalteTec.PluginEngine.IApplication app)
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
