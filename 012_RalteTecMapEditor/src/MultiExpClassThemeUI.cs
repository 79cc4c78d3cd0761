namespace RalteTec.MapEditor
{
    public class MultiExpClassThemeUI : DevExpress.XtraEditors.XtraUserControl
    {
        public MultiExpClassThemeUI(RalteTec.PluginEngine.IApplication app)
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
