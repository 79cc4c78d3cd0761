namespace RalteTec.MapEditor
{
    public class CombinateForm : DevExpress.XtraEditors.XtraForm
    {
        public RalteTec.GISControl.IATool.CombinateType GetCombinateType()
        {
            return default;
        }
    }
}
