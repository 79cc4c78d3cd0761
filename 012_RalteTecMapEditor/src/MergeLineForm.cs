namespace RalteTec.MapEditor
{
    public class MergeLineForm : DevExpress.XtraEditors.XtraForm
    {
        public MergeLineForm(RalteTec.GeoMap.Map activeMap)
        {
        }
    }
}
