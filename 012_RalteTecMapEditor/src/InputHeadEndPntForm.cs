namespace RalteTec.MapEditor
{
    public class InputHeadEndPntForm : DevExpress.XtraEditors.XtraForm
    {
        public InputHeadEndPntForm(double arg1, double arg2, double arg3, double arg4)
        {
        }
        public double EndX { get; set; }
        public double EndY { get; set; }
        public double HeadX { get; set; }
        public double HeadY { get; set; }
    }
}
