// Stand-in for the GIS SDK's graphics data.
namespace RalteTec.GeoMap
{
    public class GraphicsData
    {
        public MapLayer AnnLayer { get; set; }
        public MapLayer LinLayer { get; set; }
        public MapLayer PntLayer { get; set; }
        public MapLayer RegLayer { get; set; }
        public SystemLibrary SysLibrary { get; set; }
    }
}
