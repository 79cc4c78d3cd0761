// Stand-in for the GIS SDK's description of one layer in a map style.
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoMap
{
    public class LayerStyleInfo
    {
        public long Index { get; set; }
        public string LayerName { get; set; }
        public LayerType LyrType { get; set; }
        /// <summary>The geometry kind (GeomType value) of a simple layer.</summary>
        public int LyrSubType { get; set; }
        public int LengendClassCode { get; set; }
        /// <summary>True when the layer is to be created from the style.</summary>
        public bool IsCreate { get; set; }
        /// <summary>The attribute structure of the layer's class.</summary>
        public Fields attStru { get; set; }

        public override string ToString()
        {
            return LayerName ?? "";
        }
    }
}
