// Stand-in for the GIS SDK's kinds of fly-through (over a plane scene or a globe).
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum FlyType
    {
        FlyType_Invalid = 0,
        FlyType_Plane = 1,
        FlyType_Earth = 2,
    }
}
