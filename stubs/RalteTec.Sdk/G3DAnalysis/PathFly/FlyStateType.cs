// Stand-in for the GIS SDK's states of a fly-through.
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum FlyStateType
    {
        FlyState_Fly = 0,
        FlyState_EndFly = 1,
    }
}
