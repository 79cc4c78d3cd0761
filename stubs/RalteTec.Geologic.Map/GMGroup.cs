// Stand-in for the GIS SDK's group of a geologic-mapping document: the layers of one kind of geologic object.
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.Geologic.Map
{
    public class GMGroup
    {
        private readonly List<GMSimpleLayer> simpleLayers = new List<GMSimpleLayer>();
        private readonly List<GMComplexLayer> complexLayers = new List<GMComplexLayer>();
        private readonly List<GMGroup> groups = new List<GMGroup>();

        public GMGroup(GMObjType rootType)
        {
            RootType = rootType;
        }

        /// <summary>The kind of geologic object the group holds.</summary>
        public GMObjType RootType { get; private set; }

        public string m_name = "";
        public TreeListNode m_treeNode;
        /// <summary>The stretch in X, Y and Z the group's 3D layers are shown with.</summary>
        public Dot3D scale = new Dot3D(1, 1, 1);

        public int GetSimpleLayerCount()
        {
            return simpleLayers.Count;
        }

        public GMSimpleLayer GetSimpleLayer(int index)
        {
            return index >= 0 && index < simpleLayers.Count ? simpleLayers[index] : null;
        }

        public int GetComplexLayerCount()
        {
            return complexLayers.Count;
        }

        public GMComplexLayer GetComplexLayer(int index)
        {
            return index >= 0 && index < complexLayers.Count ? complexLayers[index] : null;
        }

        public int GetGroupLayerCount()
        {
            return groups.Count;
        }

        public GMGroup GetGroup(int index)
        {
            return index >= 0 && index < groups.Count ? groups[index] : null;
        }

        public GMSimpleLayer AppendSimpleLayer(string name, short dim, int geoType)
        {
            var layer = new GMSimpleLayer(dim, geoType) { m_name = name ?? "" };
            simpleLayers.Add(layer);
            return layer;
        }

        public GMComplexLayer AppendComplexLayer(string name, int geoType)
        {
            var layer = new GMComplexLayer(geoType) { m_name = name ?? "" };
            complexLayers.Add(layer);
            return layer;
        }

        public GMGroup AppendGroup(GMObjType rootType, string name)
        {
            var group = new GMGroup(rootType) { m_name = name ?? "" };
            groups.Add(group);
            return group;
        }

        /// <summary>Takes a simple or complex layer (or a sub-group's) out of the group; false when it is not in it.</summary>
        public bool RemoveLayer(GMLayer layer)
        {
            if (simpleLayers.Remove(layer as GMSimpleLayer) || complexLayers.Remove(layer as GMComplexLayer))
                return true;
            foreach (GMGroup group in groups)
                if (group.RemoveLayer(layer))
                    return true;
            return false;
        }
    }
}
