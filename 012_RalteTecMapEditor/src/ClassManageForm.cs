namespace RalteTec.MapEditor
{
    public class ClassManageForm : DevExpress.XtraEditors.XtraForm
    {
        public ClassManageForm(RalteTec.GeoMap.SymbolClasses classes)
        {
        }
        public ClassManageForm(RalteTec.GeoMap.Symbol3DClasses classes)
        {
        }
    }
}
