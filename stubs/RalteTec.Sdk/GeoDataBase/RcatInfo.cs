// Stand-in for the GIS SDK's description of a raster catalog.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RcatInfo : XClsInfo
    {
    }
}
