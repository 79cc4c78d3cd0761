// Stand-in for the GIS SDK's symbol item type.
namespace RalteTec.GeoMap
{
    public enum SymbolItemType
    {
        SymbolItem_Ann,
        SymbolItem_Arc,
        SymbolItem_Circle,
        SymbolItem_Line,
        SymbolItem_Polyg,
        enumSICirle,
        enumSILinear,
        enumSILxarc,
        enumSIRegion,
        enumSIText,
        enumSITTF,
        enumSIUnknown,
        enumSymbolItemTypeArc,
        enumSymbolItemTypeMarker,
        SymbolItem_Polygon,
        SymbolItem_TTF,
    }
}
