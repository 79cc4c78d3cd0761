// Stand-in for the GIS SDK's image annotation: a picture placed at an anchor, with a size and an angle.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class ImageAnno : GeoAnno
    {
        public float Angle { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public byte[] ImageBuffer { get; set; }

        public override Rect CalRect()
        {
            Dot a = AnchorDot ?? new Dot();
            return new Rect(a.X, a.Y, a.X + Width, a.Y + Height);
        }
    }
}
