using System;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// The one graphic-parameter dialog of the symbol editor: shown for a selection, rebound to the last caller's map and
    /// selection; its changes are passed on through DataChanged.
    /// </summary>
    public class SymModifyGraphParamEx
    {
        private static SymModifyGraphParam symModifyGraphParam;

        public static event DataChangedHandler DataChanged;

        public static void CloseForm()
        {
            if (symModifyGraphParam != null && symModifyGraphParam.Visible)
            {
                symModifyGraphParam.Close();
            }
        }

        public static void ShowForm(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SelectSet selectSet)
        {
            if (symModifyGraphParam == null || symModifyGraphParam.IsDisposed)
            {
                symModifyGraphParam = new SymModifyGraphParam(mapControl);
                symModifyGraphParam.DataChanged += new DataChangedHandler(symModifyGraphParam_DataChanged);
            }
            symModifyGraphParam.MapCtrl = mapControl;
            symModifyGraphParam.SelectSet = selectSet;
            if (symModifyGraphParam.Visible)
            {
                symModifyGraphParam.Activate();
            }
            else if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
            {
                symModifyGraphParam.Show(mapControl.FindForm());
            }
        }

        private static void symModifyGraphParam_DataChanged(object sender, EventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(sender, e);
            }
        }
    }
}
