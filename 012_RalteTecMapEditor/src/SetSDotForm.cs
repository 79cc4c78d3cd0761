namespace RalteTec.MapEditor
{
    public class SetSDotForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
