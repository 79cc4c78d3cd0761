// Stand-in for the GIS SDK's feature entry of a geologic-mapping layer: one feature, shown or hidden, with its parts.
using System.Collections.Generic;

namespace RalteTec.Geologic.Map
{
    public class GMFeatureLayer
    {
        private readonly List<GMFeatureLayer> children = new List<GMFeatureLayer>();

        public GMFeatureLayer(long featureID)
        {
            FeatureID = featureID;
        }

        public long FeatureID { get; private set; }

        /// <summary>Whether the feature is shown.</summary>
        public bool m_bVisiable = true;

        public int GetFeatureLayerCount()
        {
            return children.Count;
        }

        public GMFeatureLayer GetFeatureLayer(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public GMFeatureLayer AppendFeatureLayer(long featureID)
        {
            var child = new GMFeatureLayer(featureID);
            children.Add(child);
            return child;
        }
    }
}
