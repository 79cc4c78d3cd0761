// Stand-in for the GIS SDK's reg top err type.
namespace RalteTec.GeoObjects.Geometry
{
    public enum RegTopErrType
    {
        REG_TOPO_OVERLAP,
        REG_TOPO_SMALL,
        REG_TOPO_LESSFOURDOT,
        REG_TOPO_CROSS,
        REG_TOPO_LIT,
        REG_TOPO_CONTAIN,
        REG_TOPO_INNER,
        REG_TOPO_INOUTCROSS,
        REG_TOPO_INOUTSEP,
        REG_TOPO_LITTLEPLY,
        REG_TOPO_NOTCROSS,
    }
}
