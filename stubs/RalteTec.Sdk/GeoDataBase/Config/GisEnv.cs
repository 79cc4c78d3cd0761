// Stand-in for the GIS SDK's environment folders (current, system, library, temporary).
namespace RalteTec.GeoDataBase.Config
{
    public class GisEnv
    {
        public string Cur { get; set; }
        public string Sys { get; set; }
        public string Clib { get; set; }
        public string Slib { get; set; }
        public string Temp { get; set; }
    }
}
