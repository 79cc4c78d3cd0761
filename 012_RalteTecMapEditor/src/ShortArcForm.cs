namespace RalteTec.MapEditor
{
    public class ShortArcForm : DevExpress.XtraEditors.XtraForm
    {
        public ShortArcForm(double m_minLength)
        {
        }
        public double MinLength { get; set; }
    }
}
