// Stand-in for the GIS SDK's rule cls idtype.
namespace RalteTec.GeoDataBase
{
    public enum RuleClsIDType
    {
        IDOFEDGECLS,
        IDOFDESTCLS,
        IDOFORIGCLS,
        OrigClsID,
        NetClsID,
    }
}
