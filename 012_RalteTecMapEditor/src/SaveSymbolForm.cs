namespace RalteTec.MapEditor
{
    public class SaveSymbolForm : DevExpress.XtraEditors.XtraForm
    {
        public SaveSymbolForm(RalteTec.GeoMap.SymbolLibrary symbolLibrary, object geomType)
        {
        }
        public object ClassName { get; set; }
        public object SymName { get; set; }
        public object SymNo { get; set; }
    }
}
