namespace RalteTec.MapEditor
{
    public class Resource3DLibForm : DevExpress.XtraEditors.XtraForm
    {
        public Resource3DLibForm(System.Guid systemLibGuid)
        {
        }
        public object SelectNumber { get; set; }
    }
}
