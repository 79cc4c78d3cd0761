// Stand-in for the GIS SDK's symbol select form ex.
namespace RalteTec.UI.Controls
{
    public class SymbolSelectFormEx
    {
        public SymbolSelectFormEx(object sysLibrary, RalteTec.GeoObjects.Info.PntInfo pplkn)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public SymbolSelectFormEx()
        {
        }
    }
}
