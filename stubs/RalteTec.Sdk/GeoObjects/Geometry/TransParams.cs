// Stand-in for the GIS SDK's trans params.
namespace RalteTec.GeoObjects.Geometry
{
    public class TransParams
    {
        public double Angle { get; set; }
        public double Dx { get; set; }
        public double Dy { get; set; }
    }
}
