// Stand-in for the GIS SDK's raster printer languages.
namespace RalteTec.GeoMap
{
    public enum PrintStyle
    {
        HPLASERJET = 0,
        CANONRGP = 1,
        TEJET = 2
    }
}
