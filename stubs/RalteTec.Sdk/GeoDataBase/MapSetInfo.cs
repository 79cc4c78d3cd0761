// Stand-in for the GIS SDK's description of a map set.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class MapSetInfo : XClsInfo
    {
    }
}
