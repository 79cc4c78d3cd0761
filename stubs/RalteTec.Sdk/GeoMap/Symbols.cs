// Stand-in for the GIS SDK's symbol list: symbols chosen from a symbol library, in order.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class Symbols
    {
        private readonly List<Symbol> items = new List<Symbol>();

        internal void Clear()
        {
            items.Clear();
        }

        internal void Add(Symbol symbol)
        {
            items.Add(symbol);
        }

        public Symbol GetSymbol(int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }
        public int IndexOf(Symbol symbol)
        {
            return items.IndexOf(symbol);
        }
        /// <summary>Writes the symbols to an XML file (as the library writes them).</summary>
        public void SymbolsToXMLFile(string fileName, SymbolLibrary symbolLib)
        {
            symbolLib.SymbolsToXML(fileName, items.ToArray());
        }
        public int Count
        {
            get { return items.Count; }
        }
    }
}
