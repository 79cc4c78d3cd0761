// Stand-in for the GIS SDK's ellipsoid transformation parameters: a named transformation from one ellipsoid to another
// (their ElpTransformation.GetElpParam numbers) by three parameters (shifts, metres) or seven (plus rotations, seconds,
// and the scale difference, ppm).
namespace RalteTec.GeoObjects.Geometry
{
    public class ElpTransParam
    {
        public object TransName { get; set; }
        public int SourceElp { get; set; }
        public int DestElp { get; set; }
        /// <summary>0: three parameters, 1: seven parameters.</summary>
        public int TransType { get; set; }
        public double Dx { get; set; }
        public double Dy { get; set; }
        public double Dz { get; set; }
        public double Rx { get; set; }
        public double Ry { get; set; }
        public double Rz { get; set; }
        public double Dm { get; set; }
    }
}
