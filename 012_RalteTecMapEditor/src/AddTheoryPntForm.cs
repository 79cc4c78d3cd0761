namespace RalteTec.MapEditor
{
    public class AddTheoryPntForm : DevExpress.XtraEditors.XtraForm
    {
        public AddTheoryPntForm(System.Collections.Generic.List<int> idList)
        {
        }
        public int RealityID { get; set; }
    }
}
