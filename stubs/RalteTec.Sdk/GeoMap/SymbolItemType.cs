// Stand-in for the GIS SDK's symbol item type (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoMap
{
    public enum SymbolItemType
    {
        enumSIUnknown = 0,
        enumSILinear = 1, SymbolItem_Line = enumSILinear, enumSymbolItemTypeArc = enumSILinear,
        enumSIRegion = 2, SymbolItem_Polyg = enumSIRegion, SymbolItem_Polygon = enumSIRegion, enumSymbolItemTypeMarker = enumSIRegion,
        enumSILxarc = 3, SymbolItem_Arc = enumSILxarc,
        enumSICirle = 4, SymbolItem_Circle = enumSICirle,
        enumSIText = 5, SymbolItem_Ann = enumSIText,
        enumSITTF = 6, SymbolItem_TTF = enumSITTF,
    }
}
