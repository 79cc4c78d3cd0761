// Stand-in for the GIS SDK's symbol select form.
namespace RalteTec.Desktop.UI.Controls
{
    public class SymbolSelectForm : System.Windows.Forms.Form
    {
        public void Init(RalteTec.GeoMap.SymbolLibrary symLib, object geomType, bool arg3)
        {
        }
        public RalteTec.GeoObjects.Info.SymbolNumber SelectSymbolNumber { get; set; }
    }
}
