// Stand-in for the GIS SDK's kinds of fault in 3D surface topology.
namespace RalteTec.G3DAnalysis.Topo
{
    public enum TopoErrorType
    {
        RepeatedPoint = 0,
        UselessPoint = 1,
        RepeatedTriangle = 2,
        Degenerative = 3,
        TriangleSidesRefMore = 4,
        MuitiOutline = 5,
        NotClosed = 6,
        NotConnected = 7,
        SelfIntersect = 8,
        AnticlockWise = 9,
    }
}
