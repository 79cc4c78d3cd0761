// Stand-in for the GIS SDK's theme pos.
namespace RalteTec.GeoMap
{
    public class ThemePos
    {
        public RalteTec.GeoObjects.Geometry.Dot Dot { get; set; }
        public long Id { get; set; }
    }
}
