// Stand-in for the GIS SDK's gisenv6x.
namespace RalteTec.PlugUtility
{
    public class GISEnv6x
    {
        public string clib { get; set; }
        public string slib { get; set; }
        public string sys { get; set; }
    }
}
