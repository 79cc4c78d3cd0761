namespace RalteTec.MapEditor
{
    public class QueryExpressForm : DevExpress.XtraEditors.XtraForm
    {
        public QueryExpressForm(RalteTec.GeoDataBase.IVectorCls currentCls, string text)
        {
        }
        public QueryExpressForm(RalteTec.GISControl.MapControl ctrl)
        {
        }
        public RalteTec.GeoMap.MapLayer SelectedMapLayer { get; set; }
        public string SqlExpress { get; set; }
    }
}
