// Stand-in for the GIS SDK's flood analysis: water height, colour, transparency, region zoom, the input state, and the
// lowest and highest ground of the analysed region.
namespace RalteTec.Scene3D
{
    public class FloodAnalyzeInfo : TerrainAnalyzeInfo
    {
        public FloodAnalyzeInfo()
        {
            AnalyzeType = TerrainAnalyzeType.FloodAnalyze;
        }

        public double Height { get; set; }
        public int FloodCol { get; set; }
        public double Alpha { get; set; }
        public double RegZoom { get; set; } = 1;
        public int StartPos { get; set; }
        public int StartReg { get; set; }
        public double MinHgh { get; internal set; }
        public double MaxHgh { get; internal set; }
    }
}
