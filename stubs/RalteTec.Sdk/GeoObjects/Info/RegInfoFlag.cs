// Stand-in for the GIS SDK's reg info flag.
namespace RalteTec.GeoObjects.Info
{
    public class RegInfoFlag : IGeomInfoFlag
    {
        public bool EndColor { get; set; }
        public bool FillColor { get; set; }
        public bool FillMode { get; set; }
        public bool OutPenWidth { get; set; }
        public bool Ovprnt { get; set; }
        public bool PatAngle { get; set; }
        public bool PatColor { get; set; }
        public bool PatHeight { get; set; }
        public bool PatWidth { get; set; }
        public bool SymID { get; set; }
    }
}
