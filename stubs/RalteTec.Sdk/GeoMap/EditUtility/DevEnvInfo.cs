// Stand-in for the GIS SDK's dev env info.
namespace RalteTec.GeoMap.EditUtility
{
    public class DevEnvInfo
    {
    }
}
