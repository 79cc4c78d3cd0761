// Stand-in for the GIS SDK's cut-and-fill analysis: the reference height, colours, the input state, and the results over the
// region (lowest and highest ground, surface area, volumes to cut and to fill).
namespace RalteTec.Scene3D
{
    public class CutFillAnalyzeInfo : TerrainAnalyzeInfo
    {
        public CutFillAnalyzeInfo()
        {
            AnalyzeType = TerrainAnalyzeType.CutFillCubicAnalyze;
        }

        public double Height { get; set; }
        public int CutClr { get; set; }
        public int FillClr { get; set; }
        public int NoCutFillClr { get; set; }
        public int StartReg { get; set; }
        public double MinHgh { get; internal set; }
        public double MaxHgh { get; internal set; }
        public double SurfaceArea { get; internal set; }
        public double CutVolume { get; internal set; }
        public double FillVolume { get; internal set; }
    }
}
