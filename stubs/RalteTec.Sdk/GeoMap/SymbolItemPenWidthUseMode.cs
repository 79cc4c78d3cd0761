// Stand-in for the GIS SDK's symbol item pen width use mode (callers spell each mode several ways; one value per mode).
namespace RalteTec.GeoMap
{
    public enum SymbolItemPenWidthUseMode
    {
        // The item's own pen width; the editor's pen-kind list holds the modes in this order.
        enumSPWUMByDot = 0, SIPWRM_Self = enumSPWUMByDot, CualityUsed_User = enumSPWUMByDot,
        enumSPWUMByLi = 1,
        enumSPWUMByNode = 2,
        enumSPWUMByLNode = 3,
    }
}
