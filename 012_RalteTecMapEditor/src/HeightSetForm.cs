namespace RalteTec.MapEditor
{
    public class HeightSetForm : DevExpress.XtraEditors.XtraForm
    {
        public HeightSetForm(RalteTec.GeoDataBase.SFeatureCls sfclsline)
        {
        }
    }
}
