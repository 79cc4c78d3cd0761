namespace RalteTec.MapEditor
{
    public class InputSelectForm : DevExpress.XtraEditors.XtraForm
    {
        public InputSelectForm(RalteTec.GISControl.MapControl mapCtrl, RalteTec.GeoObjects.GeomType line)
        {
        }
        public LinType GetLinType()
        {
            return default;
        }
        public double Angle { get; set; }
        public bool IsAngle { get; set; }
    }
}
