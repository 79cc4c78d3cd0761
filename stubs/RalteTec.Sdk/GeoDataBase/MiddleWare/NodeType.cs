// Stand-in for the GIS SDK's kinds of catalog node a middleware data source can offer.
namespace RalteTec.GeoDataBase.MiddleWare
{
    public enum NodeType
    {
        AOSNT_POINTCLASS = 0,
        AOSNT_LINECLASS,
        AOSNT_REGIONCLASS,
        AOSNT_ANNOCLASS,
        AOSNT_NETCLASS,
        AOSNT_TNETCLASS,
        AOSNT_CADCLASS,
        AOSNT_COMPUCLASS,
        AOSNT_DOMAIN,
        AOSNT_RULE,
        AOSNT_LOG
    }
}
