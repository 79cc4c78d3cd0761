// Stand-in for the GIS SDK's two-point visibility on a terrain.
namespace RalteTec.Scene3D
{
    public class VisibleInfo : TerrainAnalyzeInfo
    {
        public VisibleInfo()
        {
            AnalyzeType = TerrainAnalyzeType.TwoPointVisibility;
        }
    }
}
