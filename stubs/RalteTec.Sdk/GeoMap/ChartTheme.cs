// Stand-in for the GIS SDK's chart theme.
namespace RalteTec.GeoMap
{
    public class ChartTheme : Theme
    {
        public System.Collections.Generic.List<RalteTec.GeoMap.ThemePos> GetThemePos()
        {
            return default;
        }
        public void SetThemePos(System.Collections.Generic.List<RalteTec.GeoMap.ThemePos> destMapPosList)
        {
        }
    }
}
