// Stand-in for the GIS SDK's simple layer of a geologic-mapping document: one data class, shown in a 2D map or the 3D scene.
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Map
{
    public class GMSimpleLayer : GMLayer
    {
        /// <summary>Property keys set on a 3D layer (value: a feature id) when a feature is added, deleted or changed, so the
        /// tree updates the layer's feature entries.</summary>
        public const string AddExpendNode = "AddExpendNode";
        public const string DeleteExpendNode = "DeleteExpendNode";
        public const string ModifyExpendNode = "ModifyExpendNode";

        private readonly List<GMFeatureLayer> features = new List<GMFeatureLayer>();

        public GMSimpleLayer(short dim, int geoType)
        {
            m_dim = dim;
            m_geoType = geoType;
        }

        /// <summary>2 for a layer of a 2D map, 3 for one of the 3D scene.</summary>
        public short m_dim;
        /// <summary>The view the layer belongs to.</summary>
        public short m_viewType;
        public GeomType m_dataType;
        public int m_bSimple = 1;
        public LayerState m_layerState = LayerState.Visible;
        /// <summary>The layer of the 3D scene that shows the data (3D layers, once loaded).</summary>
        public G3DLayer m_g3dLayer;
        /// <summary>The layer of the 2D map that shows the data (2D layers, once loaded).</summary>
        public MapLayer m_mapLayer;

        public int GetFeatureLayerCount()
        {
            return features.Count;
        }

        public GMFeatureLayer GetFeatureLayer(int index)
        {
            return index >= 0 && index < features.Count ? features[index] : null;
        }

        public GMFeatureLayer AppendFeatureLayer(long featureID)
        {
            var feature = new GMFeatureLayer(featureID);
            features.Add(feature);
            return feature;
        }

        public bool RemoveFeatureLayer(long featureID)
        {
            return features.RemoveAll(f => f.FeatureID == featureID) > 0;
        }

        public void ClearFeatureLayers()
        {
            features.Clear();
        }
    }
}
