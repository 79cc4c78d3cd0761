// Stand-in for the GIS SDK's raster output file kinds.
namespace RalteTec.GeoMap
{
    public enum FileMode
    {
        RMBmpFile = 0,
        RMTiffFile = 1
    }
}
