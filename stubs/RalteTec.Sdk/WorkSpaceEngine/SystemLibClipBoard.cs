// Stand-in for the GIS SDK's system lib clip board.
namespace RalteTec.WorkSpaceEngine
{
    public class SystemLibClipBoard
    {
        /// <summary>The library the symbols on the clipboard came from.</summary>
        public static RalteTec.GeoMap.SystemLibrary SystemLib { get; private set; }

        /// <summary>Puts copies of the vector and raster symbols on the clipboard (arg1: their system library).</summary>
        public static void CopyData(object arg1, System.Collections.Generic.List<RalteTec.GeoMap.Symbol> symbols)
        {
            var list = new System.Collections.Generic.List<RalteTec.GeoMap.Symbol>();
            foreach (RalteTec.GeoMap.Symbol s in symbols ?? new System.Collections.Generic.List<RalteTec.GeoMap.Symbol>())
            {
                if (s is RalteTec.GeoMap.VectorSymbol)
                    list.Add(((RalteTec.GeoMap.VectorSymbol)s).Clone());
                else if (s is RalteTec.GeoMap.RasterSymbol)
                    list.Add(((RalteTec.GeoMap.RasterSymbol)s).Clone());
            }
            SymbolList = list;
            SystemLib = arg1 as RalteTec.GeoMap.SystemLibrary;
        }
        /// <summary>Copies the symbols to the clipboard and takes them out of the library; returns the places they had there (of those removed).</summary>
        public static System.Collections.Generic.List<int> CutData(object arg1, System.Collections.Generic.List<RalteTec.GeoMap.Symbol> symbols)
        {
            CopyData(arg1, symbols);
            var removed = new System.Collections.Generic.List<int>();
            RalteTec.GeoMap.SymbolLibrary library = SystemLib != null ? SystemLib.GetSymbolLibrary() : null;
            if (library == null || symbols == null)
                return removed;
            var places = symbols.ConvertAll(s => library.IndexOf(s));
            for (int i = 0; i < symbols.Count; i++)
            {
                if (library.Remove(symbols[i].GeomType, symbols[i].SymbolNo, symbols[i].SymbolSubNo))
                    removed.Add(places[i]);
            }
            return removed;
        }
        /// <summary>Whether the clipboard holds a symbol of that kind (any symbol for emAllGeomType).</summary>
        public static bool HasType(RalteTec.GeoMap.SymbolGeomType geomType)
        {
            return SymbolList != null && SymbolList.Exists(s => geomType == RalteTec.GeoMap.SymbolGeomType.emAllGeomType || s.GeomType == geomType);
        }
        public static System.Collections.Generic.List<RalteTec.GeoMap.Symbol> SymbolList { get; set; }
    }
}
