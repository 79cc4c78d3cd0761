namespace RalteTec.MapEditor
{
    public class MergeFeatureForm : DevExpress.XtraEditors.XtraForm
    {
        public MergeFeatureForm(RalteTec.GeoMap.Document document, RalteTec.GISControl.MapControl mapControl)
        {
        }
    }
}
