// Stand-in for the GIS SDK's decoration map frame: the frame element of a map decoration (its lines, grid and ticks are made by the common map decoration from its settings).
namespace RalteTec.GeoMap
{
    public class DecorationMapFrame : Decoration
    {
        public DecorationMapFrame()
        {
            Type = "MapFrame";
        }
    }
}
