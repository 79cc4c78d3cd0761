// Stand-in for the GIS SDK's description of an object class (attribute table).
namespace RalteTec.GeoDataBase
{
    public class OClsInfo : XClsInfo
    {
    }
}
