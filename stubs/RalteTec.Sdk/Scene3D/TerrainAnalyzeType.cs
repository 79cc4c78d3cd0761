// Stand-in for the GIS SDK's kinds of terrain analysis (callers spell each kind several ways; one value per kind). The values
// are the sub-types the analysis commands give their tools.
namespace RalteTec.Scene3D
{
    public enum TerrainAnalyzeType
    {
        FloodAnalyze = 0, TAT_FloodInundationAnalysis = FloodAnalyze,
        Slope = 1, TAT_Slope = Slope,
        Aspect = 2, TAT_Aspect = Aspect,
        CutFillCubicAnalyze = 3, TAT_CutFillAnalysis = CutFillCubicAnalyze,
        PointQuery = 4,
        TwoPointVisibility = 5,
        ViewshedAnalyze = 6, TAT_ViewShedAnalysis = ViewshedAnalyze,
        DynamicViewShedAnalyze = 10, TAT_DynamicViewShed = DynamicViewShedAnalyze, dynamicAnalyze = DynamicViewShedAnalyze,
    }
}
