// Stand-in for the GIS SDK's image anno.
namespace RalteTec.GeoObjects.Geometry
{
    public class ImageAnno : GeoAnno
    {
        public Dot AnchorDot { get; set; }
        public float Angle { get; set; }
        public int Height { get; set; }
        public byte[] ImageBuffer { get; set; }
        public int Width { get; set; }
    }
}
