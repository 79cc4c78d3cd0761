// Stand-in for the GIS SDK's symbol geom type.
namespace RalteTec.GeoMap
{
    public enum SymbolGeomType
    {
        enumSymbolGeomPattern,
        SMB_GEOM_POINT,
        SMB_GEOM_LINE,
        SMB_GEOM_REGION,
        SMB_GEOM_UNKN,
        CotLine,
        emAllGeomType,
        enumGBLSYMPT,
        enumPNTSYM,
        GeomTypeNone,
        LinType,
        Point,
        sgmLine,
        sgmPoint,
        sgmRegion,
        sgmUserDefine,
        sgtPoint,
        SMB_GEOM_UNKNOWN,
        SYMBOLGEOMTYPE_LIN,
        SYMBOLGEOMTYPE_PNT,
        SYMBOLGEOMTYPE_REG,
        SymbolLine,
        SymbolModel,
        SymbolPoint,
        SymbolRegion,
        SymbolRegionSide,
        SymGeomType_Point,
        TextSym,
    }
}
