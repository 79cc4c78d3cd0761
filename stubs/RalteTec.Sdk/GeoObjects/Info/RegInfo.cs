// Stand-in for the GIS SDK's reg info.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class RegInfo : GeomInfo
    {
        public override GeomType Type
        {
            get { return GeomType.Region; }
        }
        public new object Clone()
        {
            return base.Clone();
        }
        public float Angle { get; set; }
        public int EndClr { get; set; }
        public int FillClr { get; set; }
        public int FillMode { get; set; }
        public bool FullPatFlg { get; set; }
        public float OutPenW { get; set; }
        public bool Ovprnt { get; set; }
        public int PatClr { get; set; }
        public float PatHeight { get; set; }
        public int PatID { get; set; }
        public float PatWidth { get; set; }
        public sbyte Transparency { get; set; }
    }
}
