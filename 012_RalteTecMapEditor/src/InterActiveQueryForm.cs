namespace RalteTec.MapEditor
{
    public class InterActiveQueryForm : DevExpress.XtraEditors.XtraForm
    {
        public InterActiveQueryForm(RalteTec.GISControl.MapControl mapControl)
        {
        }
        public int InteractMode { get; set; }
        public System.Data.DataTable LayerDataTable { get; set; }
        public int QueryType { get; set; }
    }
}
