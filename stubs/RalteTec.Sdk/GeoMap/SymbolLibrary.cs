// Stand-in for the GIS SDK's symbol library.
namespace RalteTec.GeoMap
{
    public class SymbolLibrary
    {
        public int[] GetCanUseSymbolNos(object geomType)
        {
            return default;
        }
        public object GetSymbol(object geomType, int no, object subNo)
        {
            return default;
        }
        public Symbol GetSymbol(int i)
        {
            return default;
        }
        public SymbolClasses GetSymbolClasses()
        {
            return default;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return default;
        }
        public int IndexOf(Symbol item)
        {
            return default;
        }
        public int Insert(int symNo, VectorSymbol newSym)
        {
            return default;
        }
        public void PermanentRemoveSymbols(object sgmPoint)
        {
        }
        public bool Remove(object geomType, object symbolNo, object symbolSubNo)
        {
            return default;
        }
        public void ReOpen()
        {
        }
        public void ReUseSymbol(object geomType, object symbolNo, object symbolSubNo)
        {
        }
        public void ReUseSymbols(SymbolGeomType currGeomType)
        {
        }
        public void Save()
        {
        }
        public void SelectRemovedSymbols(SymbolGeomType sgmPoint, ref Symbols symbols0)
        {
        }
        public void SelectSymbols(SymbolGeomType geomType, ref Symbols symbols)
        {
        }
        public void SymbolsToXML(string fileName, Symbol[] symbols)
        {
        }
        public void SymbolToXML(string fileName)
        {
        }
        public bool Update(VectorSymbol symbol)
        {
            return default;
        }
        public bool XMLFileToSymbol(string fileName)
        {
            return default;
        }
        public object Handle { get; set; }
        public int SymbolCount { get; set; }
        public string FilePath { get; set; }
        public object GetSymbol(object geomType, object no, object subNo)
        {
            return default;
        }
        public int Insert(object symNo, VectorSymbol newSym)
        {
            return default;
        }
        public int Insert(int symNo, RasterSymbol temp)
        {
            return default;
        }
        public int Insert(int symNo, Symbol vecSB)
        {
            return default;
        }
        public bool Update(Symbol symbol)
        {
            return default;
        }
        public bool Update(RasterSymbol rasSymbol)
        {
            return default;
        }
    }
}
