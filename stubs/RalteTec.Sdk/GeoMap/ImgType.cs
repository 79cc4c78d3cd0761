// Stand-in for the GIS SDK's image file types (several spellings; one value per type).
namespace RalteTec.GeoMap
{
    public enum ImgType
    {
        GIF = 0,
        PNG = 1, gitPNG = PNG,
        JPG = 2, jpg = JPG,
        TIF = 3,
        BMP = 4, imtBMP = BMP,
        BIL = 5,
        WMF = 6,
        EMF = 7
    }
}
