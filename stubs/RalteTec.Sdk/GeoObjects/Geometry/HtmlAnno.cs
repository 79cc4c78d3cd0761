// Stand-in for the GIS SDK's html anno.
namespace RalteTec.GeoObjects.Geometry
{
    public class HtmlAnno : GeoAnno
    {
        public Dot AnchorDot { get; set; }
        public float Height { get; set; }
        public string Text { get; set; }
        public float Width { get; set; }
    }
}
