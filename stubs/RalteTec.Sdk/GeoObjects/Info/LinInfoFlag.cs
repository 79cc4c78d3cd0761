// Stand-in for the GIS SDK's lin info flag.
namespace RalteTec.GeoObjects.Info
{
    public class LinInfoFlag : IGeomInfoFlag
    {
        public bool AdjustFlag { get; set; }
        public bool HeadType { get; set; }
        public bool JointType { get; set; }
        public bool LibID { get; set; }
        public bool MakeMethod { get; set; }
        public bool OutPenColor1 { get; set; }
        public bool OutPenColor2 { get; set; }
        public bool OutPenColor3 { get; set; }
        public bool OutPenWidth1 { get; set; }
        public bool OutPenWidth2 { get; set; }
        public bool OutPenWidth3 { get; set; }
        public bool Ovprnt { get; set; }
        public bool SymID { get; set; }
        public bool XScale { get; set; }
        public bool YScale { get; set; }
    }
}
