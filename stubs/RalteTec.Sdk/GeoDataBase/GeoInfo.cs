// Stand-in for the GIS SDK's geo info.
namespace RalteTec.GeoDataBase
{
    public class GeoInfo
    {
    }
}
