// Stand-in for the GIS SDK's display settings of a map-set layer.
namespace RalteTec.GeoMap
{
    public class MapSetDspInfo
    {
        public MapSetDspMode DspMode { get; set; }
    }
}
