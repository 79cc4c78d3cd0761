namespace RalteTec.MapEditor.Plugin
{
    public class SpatialQueryForm : DevExpress.XtraEditors.XtraForm
    {
        public SpatialQueryForm(RalteTec.GISControl.MapControl mapControl)
        {
        }
    }
}
