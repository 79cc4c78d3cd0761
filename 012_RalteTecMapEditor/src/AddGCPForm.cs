namespace RalteTec.MapEditor
{
    public class AddGCPForm : DevExpress.XtraEditors.XtraForm
    {
        public AddGCPForm(double realityX, double realityY, double theoryX, double theoryY)
        {
        }
        public double RealityX { get; set; }
        public double RealityY { get; set; }
        public double TheoryX { get; set; }
        public double TheoryY { get; set; }
    }
}
