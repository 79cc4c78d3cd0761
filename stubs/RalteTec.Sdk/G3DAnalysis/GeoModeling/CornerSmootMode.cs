// Stand-in for the GIS SDK's ways a bent pipe corner is smoothed; the values start at 1.
namespace RalteTec.G3DAnalysis.GeoModeling
{
    public enum CornerSmootMode
    {
        MCM_TaperSecAngle = 1,
        MCM_SecNum = 2,
    }
}
