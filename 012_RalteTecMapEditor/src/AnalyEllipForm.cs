namespace RalteTec.MapEditor
{
    public class AnalyEllipForm : DevExpress.XtraEditors.XtraForm
    {
        public AnalyEllipForm(double scrx, double scry)
        {
        }
        public void SetXY(double mpX, double mpY)
        {
        }
        public double Angle { get; set; }
        public double Ra { get; set; }
        public double Rb { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
