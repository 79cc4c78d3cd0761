// Stand-in for the GIS SDK's symbol item color use mode.
namespace RalteTec.GeoMap
{
    public enum SymbolItemColorUseMode
    {
        SIUM_Self,
        CualityUsed_User,
        enumSICUMByNode,
        enumSICUMByLine,
        enumSICUMByTNode,
    colorModeIntrisic,
    enumSICUMByLNode,
    SYMITEMCOLORUSEMODE_FILLCOLOR,
    SYMITEMCOLORUSEMODE_FINECOLOR,
    SYMITEMCOLORUSEMODE_LINECOLOR,
    }
}
