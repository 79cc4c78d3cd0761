// Stand-in for the GIS SDK's grid info.
namespace RalteTec.GeoMap
{
    public class GridInfo
    {
        public int Coord { get; set; }
        public int Cxy { get; set; }
        public double Dx { get; set; }
        public double Dy { get; set; }
        public int MidNote { get; set; }
        public short Nx { get; set; }
        public short Ny { get; set; }
        public int Type { get; set; }
    }
}
