namespace RalteTec.MapEditor
{
    public class MeasureDisOrAreaForm : DevExpress.XtraEditors.XtraForm
    {
        public MeasureDisOrAreaForm(RalteTec.GeoObjects.SpatialRef.SRefData sRefData, RalteTec.GeoObjects.SpatialRef.SRefData sRefData2, RalteTec.GeoObjects.Geometry.Dots dots, bool arg4)
        {
        }
    }
}
