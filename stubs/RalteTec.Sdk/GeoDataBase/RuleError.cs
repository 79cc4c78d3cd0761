// Stand-in for the GIS SDK's rule error.
namespace RalteTec.GeoDataBase
{
    public class RuleError
    {
        public RalteTec.GeoDataBase.RuleClsIDType clsIDType { get; set; }
        public long OID { get; set; }
        public uint ruleID { get; set; }
    }
}
