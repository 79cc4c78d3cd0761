// Stand-in for the GIS SDK's raster access modes (callers spell each mode several ways; one value per mode).
namespace RalteTec.GeoDataBase.GeoRaster
{
    public enum RasAccessType
    {
        Read = 0, RasAccessReadOnly = Read, XCLSAT_SHARED = Read,
        Update = 1, Editor = Update, RasterAll = Update
    }
}
