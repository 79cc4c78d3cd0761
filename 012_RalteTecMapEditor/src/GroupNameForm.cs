namespace RalteTec.MapEditor
{
    public class GroupNameForm : DevExpress.XtraEditors.XtraForm
    {
        public string NewText { get; set; }
    }
}
