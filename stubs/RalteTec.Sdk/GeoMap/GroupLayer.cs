// Stand-in for the GIS SDK's group layer: a layer holding other layers.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class GroupLayer : MapLayer
    {
        public delegate void RemoveLayerHandle(object sender, GroupLayerEventArgs e);

        private readonly List<MapLayer> layers = new List<MapLayer>();

        public event RemoveLayerHandle RemoveLayer;

        public int Count
        {
            get { return layers.Count; }
        }

        public MapLayer this[int index]
        {
            get { return GetLayer(index); }
        }

        public MapLayer GetLayer(int index)
        {
            return index >= 0 && index < layers.Count ? layers[index] : null;
        }

        public int Append(MapLayer layer)
        {
            if (layer == null)
                return -1;
            layer.Parent = this;
            layers.Add(layer);
            OnPropertyChanged("Layers");
            return layers.Count - 1;
        }

        public bool Remove(MapLayer layer)
        {
            if (!layers.Remove(layer))
                return false;
            layer.Parent = null;
            OnPropertyChanged("Layers");
            RemoveLayer?.Invoke(this, new GroupLayerEventArgs(layer));
            return true;
        }

        public bool Move(int from, int to)
        {
            if (from < 0 || from >= layers.Count || to < 0 || to >= layers.Count)
                return false;
            MapLayer layer = layers[from];
            layers.RemoveAt(from);
            layers.Insert(to, layer);
            OnPropertyChanged("Layers");
            return true;
        }

        public override bool ConnectData()
        {
            foreach (MapLayer layer in layers)
                layer.ConnectData();
            return true;
        }

        public override LayerType Type
        {
            get { return LayerType.GroupLayer; }
        }

        public override Rect Range
        {
            get { return Map.Union(layers); }
        }
    }
}
