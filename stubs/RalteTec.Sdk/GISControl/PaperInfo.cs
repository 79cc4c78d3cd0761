// Stand-in for the GIS SDK's paper info.
namespace RalteTec.GISControl
{
    public class PaperInfo
    {
        public RalteTec.GeoObjects.Geometry.Rect Edge { get; set; }
        public int Height { get; set; }
        public RalteTec.GeoObjects.Geometry.PaperOrientation Orientation { get; set; }
        public int Width { get; set; }
    }
}
