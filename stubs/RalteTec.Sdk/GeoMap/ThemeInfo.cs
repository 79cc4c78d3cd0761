// Stand-in for the GIS SDK's theme info.
namespace RalteTec.GeoMap
{
    public class ThemeInfo
    {
        public RalteTec.GeoObjects.Info.GeomInfo GeoInfo { get; set; }
    }
}
