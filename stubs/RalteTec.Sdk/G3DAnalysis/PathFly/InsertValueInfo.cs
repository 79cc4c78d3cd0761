// Stand-in for the GIS SDK's fly path filling settings: how points are filled in, the smoothing, whether the path passes
// through the control points, and the drawn size of the path's nodes at its start and end.
namespace RalteTec.G3DAnalysis.PathFly
{
    public class InsertValueInfo
    {
        public InterpolationType InsertValueType { get; set; }
        public PathSmoothType SmoothValue { get; set; }
        public bool IsPassControlPnt { get; set; } = true;
        public float StartScale { get; set; } = 1;
        public float EndScale { get; set; } = 1;
    }
}
