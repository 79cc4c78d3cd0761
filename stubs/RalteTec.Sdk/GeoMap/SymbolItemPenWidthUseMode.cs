// Stand-in for the GIS SDK's symbol item pen width use mode.
namespace RalteTec.GeoMap
{
    public enum SymbolItemPenWidthUseMode
    {
        SIPWRM_Self,
        CualityUsed_User,
        enumSPWUMByDot,
        enumSPWUMByLi,
        enumSPWUMByNode,
        enumSP,
        enumSPWUMByLNode,
    }
}
