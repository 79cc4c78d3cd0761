// Stand-in for the GIS SDK's smoothings of a filled-in fly path.
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum PathSmoothType
    {
        PathSmoothType_LinearSlow = 0,
        PathSmoothType_Linear = 1,
    }
}
