// Stand-in for the GIS SDK's 3D group layer: a 3D layer holding other 3D layers.
using System.Collections.Generic;

namespace RalteTec.Scene3D
{
    public class Group3DLayer : G3DLayer
    {
        private readonly List<G3DLayer> layers = new List<G3DLayer>();

        public int Count
        {
            get { return layers.Count; }
        }

        public G3DLayer GetLayer(int index)
        {
            return index >= 0 && index < layers.Count ? layers[index] : null;
        }

        public int Append(G3DLayer layer)
        {
            if (layer == null)
                return -1;
            layer.Parent = this;
            layers.Add(layer);
            OnPropertyChanged("Layers");
            return layers.Count - 1;
        }

        public bool Remove(G3DLayer layer)
        {
            bool removed = layers.Remove(layer);
            if (removed)
            {
                layer.Parent = null;
                OnPropertyChanged("Layers");
            }
            return removed;
        }
    }
}
