// Stand-in for the GIS SDK's ways a fly path is filled in between its control points.
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum InterpolationType
    {
        InterpType_Linear = 0,
        InterpType_Hermite = 1,
    }
}
