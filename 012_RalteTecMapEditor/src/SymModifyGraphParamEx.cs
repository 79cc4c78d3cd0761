using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    public class SymModifyGraphParamEx
    {
        public static event DataChangedHandler DataChanged;
        public static void CloseForm()
        {
        }
        public static void ShowForm(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SelectSet selectSet)
        {
        }
    }
}
