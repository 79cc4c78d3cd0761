// Stand-in for the GIS SDK's symbol geom type (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoMap
{
    public enum SymbolGeomType
    {
        // No kind: the library windows show every symbol under it.
        GeomTypeNone = 0, SMB_GEOM_UNKN = GeomTypeNone, SMB_GEOM_UNKNOWN = GeomTypeNone, emAllGeomType = GeomTypeNone,
        SymbolPoint = 1, SMB_GEOM_POINT = SymbolPoint, Point = SymbolPoint, enumGBLSYMPT = SymbolPoint, enumPNTSYM = SymbolPoint,
        sgmPoint = SymbolPoint, sgtPoint = SymbolPoint, SYMBOLGEOMTYPE_PNT = SymbolPoint, SymGeomType_Point = SymbolPoint,
        SymbolLine = 2, SMB_GEOM_LINE = SymbolLine, LinType = SymbolLine, sgmLine = SymbolLine, SYMBOLGEOMTYPE_LIN = SymbolLine,
        SymbolRegion = 3, SMB_GEOM_REGION = SymbolRegion, sgmRegion = SymbolRegion, SYMBOLGEOMTYPE_REG = SymbolRegion, enumSymbolGeomPattern = SymbolRegion,
        sgmUserDefine = 4,
        SymbolRegionSide = 5,
        SymbolModel = 6,
        CotLine = 7,
        TextSym = 8,
    }
}
