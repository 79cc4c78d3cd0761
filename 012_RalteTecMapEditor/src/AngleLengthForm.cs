namespace RalteTec.MapEditor
{
    public class AngleLengthForm : DevExpress.XtraEditors.XtraForm
    {
        public AngleLengthForm(string caption)
        {
        }
        public double AngleInput { get; set; }
        public double LengthInput { get; set; }
    }
}
