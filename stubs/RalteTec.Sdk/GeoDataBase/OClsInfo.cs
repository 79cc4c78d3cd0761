// Stand-in for the GIS SDK's description of an object class (attribute table).
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class OClsInfo : XClsInfo
    {
    }
}
