// Stand-in for the GIS SDK's symbol select button.
namespace RalteTec.Desktop.UI.Controls
{
    public class SymbolSelectButton : DevExpress.XtraEditors.ButtonEdit
    {
        public void Init(System.Guid id, RalteTec.GeoMap.SymbolType enumSYMBOLTYPE_SURFACE)
        {
        }
        public int SelectSymbolNumber { get; set; }
        public int SelectSymbolSubNumber { get; set; }
        public void Init(System.Guid id, RalteTec.GeoMap.SymbolGeomType enumSymbolGeomPattern)
        {
        }
    }
}
