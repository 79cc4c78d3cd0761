// Stand-in for the GIS SDK's description of an annotation class.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class AClsInfo : XClsInfo
    {
    }
}
