// Stand-in for the GIS SDK's graphic transform parameters: offset, rotation (degrees) and scale about an origin.
namespace RalteTec.GeoObjects.Geometry
{
    public class TransParams
    {
        public double Angle { get; set; }
        public double Dx { get; set; }
        public double Dy { get; set; }
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;

        /// <summary>The point scaled and rotated about the origin, then moved by the offset.</summary>
        public Dot Apply(Dot d, Dot orig)
        {
            double ox = orig != null ? orig.X : 0, oy = orig != null ? orig.Y : 0;
            double x = (d.X - ox) * ScaleX, y = (d.Y - oy) * ScaleY;
            double a = Angle * System.Math.PI / 180, c = System.Math.Cos(a), s = System.Math.Sin(a);
            return new Dot(ox + x * c - y * s + Dx, oy + x * s + y * c + Dy);
        }
    }
}
