// Stand-in for the GIS SDK's symbol item color use mode (callers spell each mode several ways; one value per mode).
namespace RalteTec.GeoMap
{
    public enum SymbolItemColorUseMode
    {
        // The item's own colour; the editor's colour-kind list holds the modes in this order.
        enumSICUMByNode = 0, SIUM_Self = enumSICUMByNode, CualityUsed_User = enumSICUMByNode, colorModeIntrisic = enumSICUMByNode,
        enumSICUMByLine = 1, SYMITEMCOLORUSEMODE_LINECOLOR = enumSICUMByLine,
        enumSICUMByTNode = 2, SYMITEMCOLORUSEMODE_FILLCOLOR = enumSICUMByTNode,
        enumSICUMByLNode = 3, SYMITEMCOLORUSEMODE_FINECOLOR = enumSICUMByLNode,
    }
}
