// Stand-in for the GIS SDK's raster symbol.
namespace RalteTec.GeoMap
{
    public class RasterSymbol : Symbol
    {
        public RasterSymbol(SymbolGeomType geomType)
        {
        }
        public RasterSymbol Clone()
        {
            return default;
        }
        public object GetHeight()
        {
            return default;
        }
        public SDot GetOrgXY()
        {
            return default;
        }
        public void GetTransparentColor(out byte r, out byte g, out byte b)
        {
            r = default;
            g = default;
            b = default;
        }
        public object GetWidth()
        {
            return default;
        }
        public void SetOrgXY(SDot dot)
        {
        }
        public bool SetRasterFile(string fileName)
        {
            return default;
        }
        public void SetTransparentColor(byte r, byte g, byte b)
        {
        }
        public string ClassName { get; set; }
        public SymbolGeomType GeomType { get; set; }
        public string Name { get; set; }
        public int SymbolNo { get; set; }
        public object SymbolSubNo { get; set; }
        public RasterSymbol(object geomType)
        {
        }
    }
}
