// Stand-in for the GIS SDK's description of an annotation class.
namespace RalteTec.GeoDataBase
{
    public class AClsInfo : XClsInfo
    {
    }
}
