namespace RalteTec.MapEditor
{
    public class SingleSelectOidForm : DevExpress.XtraEditors.XtraForm
    {
        public SingleSelectOidForm(RalteTec.GeoMap.SelectSet selset, RalteTec.GISControl.MapControl m_control)
        {
        }
        public RalteTec.GeoMap.MapLayer Layer { get; set; }
        public long Oid { get; set; }
    }
}
