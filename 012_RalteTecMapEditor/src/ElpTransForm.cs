namespace RalteTec.MapEditor
{
    public class ElpTransForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
