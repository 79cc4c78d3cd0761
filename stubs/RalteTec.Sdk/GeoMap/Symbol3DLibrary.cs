// Stand-in for the GIS SDK's symbol3dlibrary.
namespace RalteTec.GeoMap
{
    public class Symbol3DLibrary
    {
        public int AddSymbol(Symbol3D sym3D)
        {
            return default;
        }
        public int AddSymbol(int arg1, Symbol3D newSym3D)
        {
            return default;
        }
        public void GetCanUseSymbolNos(SymbolType type, ref System.Collections.Generic.List<int> retVal)
        {
        }
        public object GetFilePath()
        {
            return default;
        }
        public void GetSymbol(int index, int arg2, out Symbol3D symbol3D)
        {
            symbol3D = default;
        }
        public Symbol3DClasses GetSymbol3DClasses()
        {
            return default;
        }
        public SystemLibrary GetSystemLibrary()
        {
            return default;
        }
        public void PermanentRemoveSymbols(object stSymbol3DPoint)
        {
        }
        public int RemoveSymbol(SymbolType type, object arg2)
        {
            return default;
        }
        public void ReOpen()
        {
        }
        public void ReUseSymbol(SymbolType type, object arg2)
        {
        }
        public void ReUseSymbols(SymbolType currGeomType)
        {
        }
        public void Save()
        {
        }
        public void SelectRemovedSymbols(SymbolType stSymbol3DPoint, ref System.Collections.Generic.List<int> symbols0)
        {
        }
        public void SelectSymbols(SymbolType symbolType, ref System.Collections.Generic.List<int> selSymbols)
        {
        }
        public int UpdateSymbol(Symbol3D symbol3D)
        {
            return default;
        }
        public object Handle { get; set; }
        public void GetSymbol(int index, float arg2, out Symbol3D symbol3D)
        {
            symbol3D = default;
        }
    }
}
