// Stand-in for the GIS SDK's system lib clip board.
namespace RalteTec.WorkSpaceEngine
{
    public class SystemLibClipBoard
    {
        public static void CopyData(object arg1, System.Collections.Generic.List<RalteTec.GeoMap.Symbol> symbols)
        {
        }
        public static System.Collections.Generic.List<int> CutData(object arg1, System.Collections.Generic.List<RalteTec.GeoMap.Symbol> symbols)
        {
            return default;
        }
        public static bool HasType(RalteTec.GeoMap.SymbolGeomType geomType)
        {
            return default;
        }
        public static System.Collections.Generic.List<RalteTec.GeoMap.Symbol> SymbolList { get; set; }
    }
}
