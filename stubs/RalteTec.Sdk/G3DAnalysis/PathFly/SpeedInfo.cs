// Stand-in for the GIS SDK's fly-through speed: by distance per second, or by the total time in seconds.
namespace RalteTec.G3DAnalysis.PathFly
{
    public class SpeedInfo
    {
        public SpeedType Type { get; set; }
        public float SpeedValue { get; set; } = 100;
        public float TimeValue { get; set; } = 10;
    }
}
