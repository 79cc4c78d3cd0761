// Stand-in for the GIS SDK's file output: sends a raster image file to the default printer (the raster printer
// language is not emulated; the image is printed through System.Drawing.Printing).
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace RalteTec.GeoMap
{
    public static class FileOutput
    {
        public static bool RasterPrint(string fileName, PrintStyle style)
        {
            if (!File.Exists(fileName))
                return false;
            using (Image image = Image.FromFile(fileName))
            using (var document = new PrintDocument())
            {
                document.DocumentName = Path.GetFileName(fileName) + " (" + style + ")";
                document.PrintPage += (s, e) => e.Graphics.DrawImage(image, e.MarginBounds);
                document.Print();
            }
            return true;
        }
    }
}
