namespace RalteTec.MapEditor
{
    public class AbstractForm : DevExpress.XtraEditors.XtraForm
    {
        public AbstractForm(string string_ChamferRadiusSet, string string_ChamferRadius, decimal arg3, decimal arg4, decimal arg5)
        {
        }
        public double Eps { get; set; }
        public AbstractForm()
        {
        }
    }
}
