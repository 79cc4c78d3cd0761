namespace RalteTec.MapEditor
{
    public class AbsAngLenForm : DevExpress.XtraEditors.XtraForm
    {
        public AbsAngLenForm(string caption, bool arg2)
        {
        }
        public AbsAngLenForm(string caption)
        {
        }
        public double Value { get; set; }
    }
}
