// Stand-in for the GIS SDK's moving viewshed analysis: eye height, view angle and distance, speed, path segments, colours, the
// input state, and whether the result shows.
namespace RalteTec.Scene3D
{
    public class DynamicViewShedAnalyzeInfo : TerrainAnalyzeInfo
    {
        public DynamicViewShedAnalyzeInfo()
        {
            AnalyzeType = TerrainAnalyzeType.DynamicViewShedAnalyze;
        }

        public double Height { get; set; }
        public double AngleOfView { get; set; }
        public double SightDistance { get; set; }
        public double Speed { get; set; }
        public int SegmentNum { get; set; }
        public int ViewClr { get; set; }
        public int ShedClr { get; set; }
        public StartPosType StartPos { get; set; }
        public int ShowAnalyze { get; set; }
    }
}
