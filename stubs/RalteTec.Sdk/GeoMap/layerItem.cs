// Stand-in for the GIS SDK's layer item.
namespace RalteTec.GeoMap
{
    public class layerItem
    {
        public bool IsOnOrOff { get; set; }
        public int LayerNo { get; set; }
    }
}
