namespace RalteTec.MapEditor
{
    public class MutiVectorCorrectForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
