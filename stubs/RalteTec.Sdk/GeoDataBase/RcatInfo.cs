// Stand-in for the GIS SDK's description of a raster catalog.
namespace RalteTec.GeoDataBase
{
    public class RcatInfo : XClsInfo
    {
    }
}
