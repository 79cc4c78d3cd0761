// Stand-in for the GIS SDK's multi-line (html) annotation: a formatted text in a box at an anchor.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class HtmlAnno : GeoAnno
    {
        public float Height { get; set; }
        public float Width { get; set; }

        public override Rect CalRect()
        {
            Dot a = AnchorDot ?? new Dot();
            return new Rect(a.X, a.Y, a.X + Width, a.Y + Height);
        }
    }
}
