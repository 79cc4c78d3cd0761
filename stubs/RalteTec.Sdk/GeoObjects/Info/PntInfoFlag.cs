// Stand-in for the GIS SDK's pnt info flag.
namespace RalteTec.GeoObjects.Info
{
    public class PntInfoFlag : IGeomInfoFlag
    {
        public bool Angle { get; set; }
        public bool Height { get; set; }
        public bool OutPenColor1 { get; set; }
        public bool OutPenColor2 { get; set; }
        public bool OutPenColor3 { get; set; }
        public bool OutPenWidth1 { get; set; }
        public bool OutPenWidth2 { get; set; }
        public bool OutPenWidth3 { get; set; }
        public bool Ovprnt { get; set; }
        public bool SymID { get; set; }
        public bool Width { get; set; }
    }
}
