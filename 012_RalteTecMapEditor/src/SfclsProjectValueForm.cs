namespace RalteTec.MapEditor
{
    public class SfclsProjectValueForm : DevExpress.XtraEditors.XtraForm
    {
        public SfclsProjectValueForm(RalteTec.GeoObjects.Geometry.ElpTransParam elpTransParam)
        {
        }
        public object param { get; set; }
    }
}
