namespace RalteTec.MapEditor
{
    public class RSRGBThemeUI : DevExpress.XtraEditors.XtraUserControl
    {
        public RSRGBThemeUI(RalteTec.PluginEngine.IApplication app)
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
