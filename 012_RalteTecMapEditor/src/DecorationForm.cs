namespace RalteTec.MapEditor
{
    public class DecorationForm : DevExpress.XtraEditors.XtraForm
    {
        public DecorationForm(string xml, object type, object arg3)
        {
        }
        public DecorationControl DecorationControl { get; set; }
        public bool SuitToControl { get; set; }
    }
}
