// Stand-in for the GIS SDK's symbol select form ex: the symbol select form on a system library's symbols. Given a point's
// display information it lists the point symbols and OK gives the point the chosen symbol; without one it shows every
// symbol of the default system library.
namespace RalteTec.UI.Controls
{
    public class SymbolSelectFormEx : RalteTec.Desktop.UI.Controls.SymbolSelectForm
    {
        private readonly RalteTec.GeoObjects.Info.PntInfo pntInfo;

        public SymbolSelectFormEx(object sysLibrary, RalteTec.GeoObjects.Info.PntInfo pplkn)
        {
            RalteTec.GeoMap.SystemLibrary library = sysLibrary as RalteTec.GeoMap.SystemLibrary ?? RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary();
            pntInfo = pplkn;
            Init(library.GetSymbolLibrary(), RalteTec.GeoMap.SymbolGeomType.SymbolPoint, false);
            if (pntInfo != null)
                SelectSymbolNumber = new RalteTec.GeoObjects.Info.SymbolNumber { geomType = RalteTec.GeoMap.SymbolGeomType.SymbolPoint, No = pntInfo.SymID, SubNo = 0 };
            FormClosed += (s, e) =>
            {
                if (DialogResult == System.Windows.Forms.DialogResult.OK && pntInfo != null)
                    pntInfo.SymID = System.Convert.ToInt32(SelectSymbolNumber.No);
            };
        }
        public SymbolSelectFormEx()
        {
            Text = "符号库";
            MustChoose = false;
            Init(RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary().GetSymbolLibrary(), RalteTec.GeoMap.SymbolGeomType.GeomTypeNone, false);
        }
    }
}
