// Stand-in for the GIS SDK's point query on a terrain (where, how high, how steep, which way).
namespace RalteTec.Scene3D
{
    public class PointQueryInfo : TerrainAnalyzeInfo
    {
        public PointQueryInfo()
        {
            AnalyzeType = TerrainAnalyzeType.PointQuery;
        }
    }
}
