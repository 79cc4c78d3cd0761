namespace RalteTec.MapEditor
{
    public class ArcCenterForm : DevExpress.XtraEditors.XtraForm
    {
        public ArcCenterForm(double scrx, double scry)
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot CenterDot { get; set; }
        public double EndAngle { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
    }
}
