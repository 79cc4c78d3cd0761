namespace RalteTec.MapEditor.Plugin
{
    public class ClipProject : DevExpress.XtraEditors.XtraForm
    {
        public ClipProject(RalteTec.GeoMap.Document document, RalteTec.GeoMap.Map activeMap)
        {
        }
    }
}
