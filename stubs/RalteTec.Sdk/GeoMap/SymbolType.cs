// Stand-in for the GIS SDK's symbol type.
namespace RalteTec.GeoMap
{
    public enum SymbolType
    {
        enumSYMBOLTYPE_SURFACE,
        NULL,
        GEOM3DPNT,
        GEOM3DARC,
        GEOM3DSURFACE,
        ST_3D_POINT,
        ST_3D_,
        emSTNull,
        poFillSymbol,
        ST_3D_Composite,
        ST_3D_LINE,
        ST_3D_REGION,
        stSymbol3DLine,
        stSymbol3DPoint,
        stSymbol3DRegion,
        Symtypes0,
        Symtypes1,
        Symtypes3,
        Symtypes358,
        Symtypes4,
        ColorRectSymbol,
    }
}
