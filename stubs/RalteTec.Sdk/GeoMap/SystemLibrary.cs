// Stand-in for the GIS SDK's system library (symbols and colours), here only its colour library.
using System;

namespace RalteTec.GeoMap
{
    public class SystemLibrary
    {
        internal SystemLibrary(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; private set; }

        public ColorLibrary GetColorLibrary()
        {
            return ColorLibrary.Default;
        }
        public void Dispose()
        {
        }
        public FontLibrary GetFontLibrary()
        {
            return default;
        }
        public Resource3DLibrary GetResource3DLibrary()
        {
            return default;
        }
        public Symbol3DLibrary GetSymbol3DLibrary()
        {
            return default;
        }
        public SymbolLibrary GetSymbolLibrary()
        {
            return default;
        }
        public string FilePath { get; set; }
        public string Name { get; set; }
    }
}
