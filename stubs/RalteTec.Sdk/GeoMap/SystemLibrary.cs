// Stand-in for the GIS SDK's system library: its colour, symbol, font and 3D symbol and resource libraries (the symbol
// libraries read from their data files on first use).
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

        private ColorLibrary colorLibrary;
        private Symbol3DLibrary symbol3DLibrary;

        /// <summary>The colours: the default library's are the ones maps draw with; each other library has its own.</summary>
        public ColorLibrary GetColorLibrary()
        {
            if (colorLibrary == null)
            {
                colorLibrary = Guid == Guid.Empty ? ColorLibrary.Default : new ColorLibrary();
                colorLibrary.Owner = this;
            }
            return colorLibrary;
        }
        public void Dispose()
        {
        }
        private FontLibrary fontLibrary;
        private SymbolLibrary symbolLibrary;

        public FontLibrary GetFontLibrary()
        {
            return fontLibrary ?? (fontLibrary = new FontLibrary { Owner = this, FilePath = FilePath == null ? null : System.IO.Path.Combine(FilePath, "Clib") });
        }
        private Resource3DLibrary resource3DLibrary;

        /// <summary>The library's 3D resources (one set per library).</summary>
        public Resource3DLibrary GetResource3DLibrary()
        {
            return resource3DLibrary ?? (resource3DLibrary = new Resource3DLibrary());
        }
        public Symbol3DLibrary GetSymbol3DLibrary()
        {
            if (symbol3DLibrary == null)
            {
                symbol3DLibrary = new Symbol3DLibrary { Owner = this };
                symbol3DLibrary.ReOpen();
            }
            return symbol3DLibrary;
        }
        public SymbolLibrary GetSymbolLibrary()
        {
            if (symbolLibrary == null)
            {
                symbolLibrary = new SymbolLibrary { Owner = this, FilePath = FilePath == null ? null : System.IO.Path.Combine(FilePath, "Slib") };
                symbolLibrary.ReOpen();
            }
            return symbolLibrary;
        }
        public string FilePath { get; set; }
        public string Name { get; set; }
    }
}
