// Stand-in for the GIS SDK's point display information (a symbol of a library, its size, angle and colours).
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class PntInfo : GeomInfo
    {
        public PntInfo()
        {
            OutClr = new int[3];
            OutPenW = new float[3];
        }

        public override GeomType Type
        {
            get { return GeomType.Point; }
        }

        public int LibID { get; set; }
        public int SymID { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public float Angle { get; set; }
        public int BackClr { get; set; }
        public int FillFlg { get; set; }
        public int[] OutClr { get; set; }
        public float[] OutPenW { get; set; }
        public bool Ovprnt { get; set; }

        public void Dispose()
        {
        }
    }
}
