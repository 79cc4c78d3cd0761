namespace RalteTec.MapEditor
{
    public class ModifyPloygonForm : DevExpress.XtraEditors.XtraForm
    {
        public ModifyPloygonForm(RalteTec.GeoObjects.Geometry.GeoPolygon clipPolygon)
        {
        }
    }
}
