// Stand-in for the GIS SDK's description of a feature dataset.
namespace RalteTec.GeoDataBase
{
    public class FDsInfo : XClsInfo
    {
    }
}
