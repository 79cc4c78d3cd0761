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

        public int LinStyID { get; set; }
        public int LibID { get; set; }
        private int[] outClr;

        /// <summary>The line's three outline colours (its native three-entry array): an array of fewer sets the first of them.</summary>
        public int[] OutClr
        {
            get { return outClr; }
            set
            {
                if (value != null && value.Length < 3 && outClr != null)
                {
                    int[] all = (int[])outClr.Clone();
                    System.Array.Copy(value, all, value.Length);
                    value = all;
                }
                outClr = value;
            }
        }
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
