namespace RalteTec.MapEditor
{
    public class InputVertRectForm : DevExpress.XtraEditors.XtraForm
    {
        public InputVertRectForm(double scrx, double scry, double arg3, double arg4)
        {
        }
        public double DotX { get; set; }
        public double DotY { get; set; }
        public double VerRectAngle { get; set; }
        public double VerRectHeight { get; set; }
        public double VerRectWidth { get; set; }
    }
}
