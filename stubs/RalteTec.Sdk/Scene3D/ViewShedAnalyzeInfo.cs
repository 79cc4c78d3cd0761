// Stand-in for the GIS SDK's viewshed analysis: eye height above the ground, colours of seen and hidden ground,
// transparency, and the input state.
namespace RalteTec.Scene3D
{
    public class ViewShedAnalyzeInfo : TerrainAnalyzeInfo
    {
        public ViewShedAnalyzeInfo()
        {
            AnalyzeType = TerrainAnalyzeType.ViewshedAnalyze;
        }

        public double Height { get; set; }
        public int ViewClr { get; set; }
        public int ShedClr { get; set; }
        public double Alpha { get; set; }
        public int StartPos { get; set; }
        public int StartReg { get; set; }
    }
}
