namespace RalteTec.MapEditor
{
    public class FormatOptionForm : DevExpress.XtraEditors.XtraForm
    {
    }
}
