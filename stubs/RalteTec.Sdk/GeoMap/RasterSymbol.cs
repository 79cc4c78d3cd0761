// Stand-in for the GIS SDK's raster symbol: an image (its file's bytes and size) with a transparent colour, over the symbol's kind and numbers.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class RasterSymbol : Symbol
    {
        private byte[] image;
        private int width, height;
        private byte r = 255, g = 255, b = 255;

        public RasterSymbol(SymbolGeomType geomType)
        {
            GeomType = geomType;
        }
        public RasterSymbol(object geomType)
            : this(geomType is SymbolGeomType ? (SymbolGeomType)geomType : (SymbolGeomType)System.Convert.ToInt32(geomType))
        {
        }
        public RasterSymbol Clone()
        {
            var copy = (RasterSymbol)MemberwiseClone();
            copy.SetOrgXY(new SDot { X = GetOrgXY().X, Y = GetOrgXY().Y });
            return copy;
        }
        /// <summary>The image's height in pixels (0 before a file is set).</summary>
        public object GetHeight()
        {
            return height;
        }
        public object GetWidth()
        {
            return width;
        }
        public void GetTransparentColor(out byte r, out byte g, out byte b)
        {
            r = this.r;
            g = this.g;
            b = this.b;
        }
        public void SetTransparentColor(byte r, byte g, byte b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }
        /// <summary>Takes the image of the file; false when it cannot be read as an image.</summary>
        public bool SetRasterFile(string fileName)
        {
            try
            {
                byte[] bytes = System.IO.File.ReadAllBytes(fileName);
                using (var bitmap = new System.Drawing.Bitmap(new System.IO.MemoryStream(bytes)))
                {
                    width = bitmap.Width;
                    height = bitmap.Height;
                }
                image = bytes;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
