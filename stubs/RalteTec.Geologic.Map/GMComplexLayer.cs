// Stand-in for the GIS SDK's complex layer of a geologic-mapping document: a dataset shown through its simple layers.
using System.Collections.Generic;

namespace RalteTec.Geologic.Map
{
    public class GMComplexLayer : GMLayer
    {
        private readonly List<GMSimpleLayer> layers = new List<GMSimpleLayer>();

        public GMComplexLayer(int geoType)
        {
            m_geoType = geoType;
        }

        public int GetCount()
        {
            return layers.Count;
        }

        public GMSimpleLayer GetLayer(int index)
        {
            return index >= 0 && index < layers.Count ? layers[index] : null;
        }

        public GMSimpleLayer AppendLayer(string name, short dim, int geoType)
        {
            var layer = new GMSimpleLayer(dim, geoType) { m_name = name ?? "" };
            layers.Add(layer);
            return layer;
        }
    }
}
