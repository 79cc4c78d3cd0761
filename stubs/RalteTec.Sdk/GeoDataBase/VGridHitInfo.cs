// Stand-in for the GIS SDK's vgrid hit info.
namespace RalteTec.GeoDataBase
{
    public class VGridHitInfo
    {
    }
}
