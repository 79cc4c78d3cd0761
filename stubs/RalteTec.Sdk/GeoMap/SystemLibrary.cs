// Stand-in for the GIS SDK's system library: its colour, symbol and font libraries (3D symbols and resources not kept).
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
            ColorLibrary.Default.Owner = this;
            return ColorLibrary.Default;
        }
        public void Dispose()
        {
        }
        private FontLibrary fontLibrary;
        private SymbolLibrary symbolLibrary;

        public FontLibrary GetFontLibrary()
        {
            return fontLibrary ?? (fontLibrary = new FontLibrary { Owner = this });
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
            return symbolLibrary ?? (symbolLibrary = new SymbolLibrary { Owner = this });
        }
        public string FilePath { get; set; }
        public string Name { get; set; }
    }
}
