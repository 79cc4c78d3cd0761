// Stand-in for the GIS SDK's kinds of topology rule.
namespace RalteTec.GeoDataBase
{
    public enum TopoRuleType
    {
        NoOverlap = 0, NoOverLap, NoHole, NoSliver, NoNeibor, NoBoundaryOverlay, MoreBoundary, NoDangle, NoPseudo, NoPos,
        NoSelfCover, NoSelfCoveredBy, NoSelfCross, NoMultipart, NoMipart, Dangle, DangleNode, Cross, GeomDangle,
        CommonNode, AllGeomCoincide, CoincidePnt, CoincideLine, LineCoveredBy
    }
}
