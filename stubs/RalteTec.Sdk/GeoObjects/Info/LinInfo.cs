// Stand-in for the GIS SDK's line display information.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class LinInfo : GeomInfo, System.IDisposable
    {
        public LinInfo()
        {
            OutClr = new int[3];
            OutPenW = new float[3];
            XScale = YScale = 1;
        }

        public override GeomType Type
        {
            get { return GeomType.Line; }
        }

        /// <summary>A copy with its own three outline colours (the native info's three entries): an array of fewer gives the first of them.</summary>
        public override GeomInfo Clone()
        {
            var copy = (LinInfo)base.Clone();
            if (OutClr != null && OutClr.Length < 3)
            {
                copy.OutClr = new int[3];
                System.Array.Copy(OutClr, copy.OutClr, OutClr.Length);
            }
            return copy;
        }

        public int LinStyID { get; set; }
        public int LibID { get; set; }
        public int[] OutClr { get; set; }
        public float[] OutPenW { get; set; }
        public double XScale { get; set; }
        public double YScale { get; set; }
        public bool Ovprnt { get; set; }
        public LinAdjustType AdjustFlg { get; set; }
        public float DePntDisOfPnt { get; set; }
        public float DePntGap { get; set; }
        public object DePntType { get; set; }
        public object HeadType { get; set; }
        public object JointType { get; set; }
        public byte LinBodyRatio { get; set; }
        public object LineType { get; set; }
        public byte LinHeadRatio { get; set; }
        public object LinMode { get; set; }
        public LineStyle LinStyle { get; set; }
        public byte LinTailRatio { get; set; }
        public object LinTailType { get; set; }
        public object MakeMethod { get; set; }
        public float PntRadius { get; set; }
        public object PntType { get; set; }
        public void Dispose()
        {
        }
    }
}
