// Stand-in for the GIS SDK's description of a map set.
namespace RalteTec.GeoDataBase
{
    public class MapSetInfo : XClsInfo
    {
    }
}
