// Stand-in for the GIS SDK's select option.
namespace RalteTec.GeoMap
{
    public class SelectOption
    {
        public SelectDataType DataType { get; set; }
        public SelectLayerControl LayerCtrl { get; set; }
        public SelectMode SelMode { get; set; }
        public UnionMode UnMode { get; set; }
    }
}
