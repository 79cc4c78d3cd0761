// Stand-in for the GIS SDK's description of one layer of a vector map server.
namespace RalteTec.GeoMap
{
    public class LayerSampleInfo
    {
        public string LayerName { get; set; }
        public bool Visible { get; set; }
    }
}
