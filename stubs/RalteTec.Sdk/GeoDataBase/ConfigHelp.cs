// Stand-in for the GIS SDK's config help.
namespace RalteTec.GeoDataBase
{
    public class ConfigHelp
    {
        public static bool EnableRefresh { get; set; }
    }
}
