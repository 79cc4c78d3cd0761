namespace RalteTec.MapEditor
{
    public class BufferAnalyForm : DevExpress.XtraEditors.XtraForm
    {
        public BufferAnalyForm(RalteTec.GeoMap.Document document, RalteTec.GISControl.MapControl primaryMapControl)
        {
        }
    }
}
