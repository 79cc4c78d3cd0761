// Stand-in for the GIS SDK's geo data conv3d.
namespace RalteTec.G3DAnalysis.Convert
{
    /// <summary>Turns a 3D model file (.3ds, .obj) into a point 3D symbol of a symbol library, named after the file, of the class of its folder.</summary>
    public class GeoDataConv3D
    {
        private string source;
        private RalteTec.GeoMap.Symbol3DLibrary library;
        private bool option1, option2;

        public void Close()
        {
            source = null;
            library = null;
        }
        /// <summary>Adds the symbol; returns its number from the library, or -1 when there is no file or library.</summary>
        public int Convert()
        {
            if (library == null || string.IsNullOrEmpty(source) || !System.IO.File.Exists(source))
                return -1;
            var symbol = new RalteTec.GeoMap.PointSymbol3D();
            symbol.SetName(System.IO.Path.GetFileNameWithoutExtension(source));
            symbol.SetClassName(System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(source) ?? ""));
            return library.AddSymbol(symbol);
        }
        /// <summary>Keeps the conversion options.</summary>
        public void SetOption(bool arg1, bool arg2)
        {
            option1 = arg1;
            option2 = arg2;
        }
        public void SetSymDataSrc(string fileName, RalteTec.GeoMap.Symbol3DLibrary symbol3DLib)
        {
            source = fileName;
            library = symbol3DLib;
        }
    }
}
