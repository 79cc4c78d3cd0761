// Stand-in for the GIS SDK's sys lib convert.
namespace RalteTec.PlugUtility
{
    public class SysLibConvert
    {
        public bool SymbolNewToOld(RalteTec.GeoDataBase.Config.GisEnv gisEnv7x, GISEnv6x gisEnv6x)
        {
            return default;
        }
        public bool SysLibOldToNew(GISEnv6x gisEnv6x, string lib7XName, ref System.Guid ret)
        {
            return default;
        }
    }
}
