// Stand-in for the GIS SDK's raster cell value types.
namespace RalteTec.GeoDataBase.GeoRaster
{
    public enum RasDataType
    {
        Byte = 0,
        Short = 1,
        Int = 2,
        Float = 3,
        Double = 4
    }
}
