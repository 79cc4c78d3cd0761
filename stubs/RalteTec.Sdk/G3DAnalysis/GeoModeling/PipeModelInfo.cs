// Stand-in for the GIS SDK's pipe model settings: how corners are built and smoothed, and whether the pipe is built twice
// (inside and outside) and shows its edges.
namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipeModelInfo
    {
        public CornerBuildMode CBType { get; set; } = CornerBuildMode.CBPip;
        public CornerSmootMode SMType { get; set; } = CornerSmootMode.MCM_TaperSecAngle;
        public double CornerPara { get; set; } = 30;
        public bool IsDoubleCreate { get; set; }
        public bool IsShowEdges { get; set; }
    }
}
