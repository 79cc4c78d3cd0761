namespace RalteTec.MapEditor
{
    public class RvsValueSetForm : DevExpress.XtraEditors.XtraForm
    {
        public RvsValueSetForm(RalteTec.GeoDataBase.SFeatureCls sFeatureCls)
        {
        }
    }
}
