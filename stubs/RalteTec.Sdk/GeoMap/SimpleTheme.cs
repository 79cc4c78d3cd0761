// Stand-in for the GIS SDK's simple theme: every feature of the layer shown in one style.
namespace RalteTec.GeoMap
{
    public class SimpleTheme : Theme
    {
        private ThemeInfo info = new ThemeInfo();

        public SimpleTheme()
        {
            Type = ThemeType.Simple;
            Visible = true;
        }

        public ThemeInfo GetInfo()
        {
            return info;
        }
        public void SetInfo(ThemeInfo tInfo)
        {
            if (tInfo != null)
                info = tInfo;
        }
    }
}
