namespace RalteTec.MapEditor
{
    public class InputCircleCenterForm : DevExpress.XtraEditors.XtraForm
    {
        public InputCircleCenterForm(double scrx, double scry)
        {
        }
        public void SetXY(double mpX, double mpY)
        {
        }
        public double R { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
