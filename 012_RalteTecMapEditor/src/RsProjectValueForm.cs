namespace RalteTec.MapEditor
{
    public class RsProjectValueForm : DevExpress.XtraEditors.XtraForm
    {
        public RsProjectValueForm(int[] arg1, RalteTec.GeoObjects.Geometry.ElpTransParam elpTransParam)
        {
        }
        public int chResmpType { get; set; }
        public object param { get; set; }
        public int quickProject { get; set; }
        public int type { get; set; }
    }
}
