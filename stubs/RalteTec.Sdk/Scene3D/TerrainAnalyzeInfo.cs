// Stand-in for the GIS SDK's terrain analysis settings (the base of the flood, viewshed, cut-fill ... settings); the kind of analysis.
namespace RalteTec.Scene3D
{
    public class TerrainAnalyzeInfo
    {
        public TerrainAnalyzeType AnalyzeType { get; set; }

        internal TerrainAnalyzeInfo Copy()
        {
            return (TerrainAnalyzeInfo)MemberwiseClone();
        }
    }
}
