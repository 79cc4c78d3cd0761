// Stand-in for the GIS SDK's unique theme info.
namespace RalteTec.GeoMap
{
    public class UniqueThemeInfo : ThemeInfo
    {
    }
}
