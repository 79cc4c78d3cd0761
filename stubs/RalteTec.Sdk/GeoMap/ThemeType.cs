// Stand-in for the GIS SDK's theme type.
namespace RalteTec.GeoMap
{
    public enum ThemeType
    {
        Chart,
        Simple,
        DotDensity,
        MutilPart,
        Graduated,
        Unique,
        MultiClassRGB,
        Random,
        ImageCla = 100, ImageClass = ImageCla,
        Image,
        ImageRGB,
    }
}
