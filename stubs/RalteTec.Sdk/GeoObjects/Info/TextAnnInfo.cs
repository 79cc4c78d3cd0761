// Stand-in for the GIS SDK's text annotation display information (sizes in map units).
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class TextAnnInfo : AnnInfo
    {
        public override GeomType Type
        {
            get { return GeomType.Annotation; }
        }

        public int Color { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
        public float Angle { get; set; }
        public float Space { get; set; }
        public bool Ovprnt { get; set; }
        public bool Back { get; set; }
        public int BackClr { get; set; }
        public float BackExp { get; set; }
        public bool Bold { get; set; }
        public int Chnt { get; set; }
        public float FontAngle { get; set; }
        public bool Hollow { get; set; }
        public int Ifnt { get; set; }
        public int Ifnx { get; set; }
        public bool IsFilled { get; set; }
        public bool IsHzpl { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public bool OutLine { get; set; }
        public bool Shadow { get; set; }
        public bool StrikeOut { get; set; }
        public bool UnderLine { get; set; }
    }
}
