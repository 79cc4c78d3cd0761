namespace RalteTec.MapEditor
{
    public class ChangeLineParamForm : DevExpress.XtraEditors.XtraForm
    {
        public ChangeLineParamForm(RalteTec.GeoObjects.Geometry.Dot dotCenter)
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot dtCenter { get; set; }
        public int ZoomScaleX { get; set; }
        public int ZoomScaleY { get; set; }
    }
}
