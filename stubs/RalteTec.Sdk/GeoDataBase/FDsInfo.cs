// Stand-in for the GIS SDK's description of a feature dataset.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class FDsInfo : XClsInfo
    {
    }
}
