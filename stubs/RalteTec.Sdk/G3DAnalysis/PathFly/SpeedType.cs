// Stand-in for the GIS SDK's ways a fly-through's speed is given (by distance per second, or by total time).
namespace RalteTec.G3DAnalysis.PathFly
{
    public enum SpeedType
    {
        SpeedType_Unknown = 0,
        SpeedType_Distance = 1,
        SpeedType_Time = 2,
    }
}
