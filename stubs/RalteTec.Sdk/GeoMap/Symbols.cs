// Stand-in for the GIS SDK's symbols.
namespace RalteTec.GeoMap
{
    public class Symbols
    {
        public Symbol GetSymbol(int i)
        {
            return default;
        }
        public int IndexOf(Symbol symbol)
        {
            return default;
        }
        public void SymbolsToXMLFile(string fileName, SymbolLibrary symbolLib)
        {
        }
        public int Count { get; set; }
    }
}
