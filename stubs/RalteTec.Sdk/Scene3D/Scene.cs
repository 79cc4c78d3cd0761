// Stand-in for the GIS SDK's 3D scene: ordered 3D layers and a display mode.
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.Scene3D
{
    public class Scene : DocumentItem
    {
        public delegate void RemoveLayerHandle(object sender, SceneEventArgs e);
        public delegate void PropertyChangeHandle(object sender, SceneArgs e);

        private readonly List<G3DLayer> layers = new List<G3DLayer>();
        private readonly Dictionary<short, List<Render3DElement>> elements = new Dictionary<short, List<Render3DElement>>();
        private SceneMode mode;
        private SRefData projTrans;

        public event RemoveLayerHandle RemoveLayer;
        public event PropertyChangeHandle PropertyChanged;

        public SceneMode Mode
        {
            get { return mode; }
            set
            {
                if (mode == value)
                    return;
                mode = value;
                OnPropertyChanged("SceneMode");
            }
        }

        public int LayerCount
        {
            get { return layers.Count; }
        }

        public G3DLayer GetLayer(int index)
        {
            return index >= 0 && index < layers.Count ? layers[index] : null;
        }

        /// <summary>The layer at an index counted over the layers and their sub-layers in drawing order.</summary>
        public G3DLayer GetLayerEx(uint renderIndex)
        {
            return GetLayerEx((int)renderIndex);
        }

        public G3DLayer GetLayerEx(int renderIndex)
        {
            List<G3DLayer> all = Flatten();
            return renderIndex >= 0 && renderIndex < all.Count ? all[renderIndex] : null;
        }

        public int GetRenderElementNum()
        {
            return Flatten().Count;
        }

        internal int RenderIndexOf(G3DLayer layer)
        {
            return Flatten().IndexOf(layer);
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
            if (!layers.Remove(layer))
                return false;
            layer.Parent = null;
            OnPropertyChanged("Layers");
            RemoveLayer?.Invoke(this, new SceneEventArgs(layer));
            return true;
        }

        public int IndexOf(G3DLayer layer)
        {
            return layers.IndexOf(layer);
        }

        /// <summary>The layers of the kind whose state the control lets through, in drawing order, groups opened (a terrain counts as a layer).</summary>
        public List<G3DLayer> GetEditLayer(EditLayerType type, SelectLayerControl control = default(SelectLayerControl))
        {
            List<G3DLayer> result = new List<G3DLayer>();
            foreach (G3DLayer layer in Flatten())
            {
                if ((!(layer is Group3DLayer) || layer is TerrainLayer) && SceneLayerKind.Matches(layer, type) && SceneLayerKind.Passes(layer, control))
                    result.Add(layer);
            }
            return result;
        }

        /// <summary>The box around the data of the visible layers; the rectangle is left as it is when there is none.</summary>
        public void GetExtent(ref Rect3D rect)
        {
            Rect3D extent = null;
            foreach (G3DLayer layer in Flatten())
            {
                Rect3D r = layer.IsVisible ? SceneData.Extent(layer) : null;
                if (r == null)
                    continue;
                if (extent == null)
                    extent = r;
                else
                    extent.Union(r);
            }
            if (extent != null)
                rect = extent;
        }

        /// <summary>Adds a water or particle element; returns its index among the elements of its kind.</summary>
        public int AddRenderElement(Render3DElement element)
        {
            List<Render3DElement> list = ElementsOf((short)(element is WaterElement ? RenderElementType.Water : RenderElementType.Particle));
            list.Add(element);
            return list.Count - 1;
        }

        public int GetRenderElementNum(short type)
        {
            return ElementsOf(type).Count;
        }

        public Render3DElement GetRenderElement(short type, int index)
        {
            List<Render3DElement> list = ElementsOf(type);
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        public bool RemoveRenderElement(short type, int index)
        {
            List<Render3DElement> list = ElementsOf(type);
            if (index < 0 || index >= list.Count)
                return false;
            list.RemoveAt(index);
            return true;
        }

        private List<Render3DElement> ElementsOf(short type)
        {
            List<Render3DElement> list;
            if (!elements.TryGetValue(type, out list))
            {
                list = new List<Render3DElement>();
                elements[type] = list;
            }
            return list;
        }

        internal IEnumerable<Render3DElement> AllElements
        {
            get
            {
                foreach (List<Render3DElement> list in elements.Values)
                    foreach (Render3DElement element in list)
                        yield return element;
            }
        }

        /// <summary>Every layer, groups opened, in drawing order.</summary>
        internal List<G3DLayer> RenderLayers
        {
            get { return Flatten(); }
        }

        public void Dispose()
        {
        }

        public bool IsProjTrans { get; set; }

        public SRefData GetProjTrans()
        {
            return projTrans;
        }

        public void SetProjTrans(SRefData sref)
        {
            projTrans = sref;
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new SceneArgs(this, propertyName == "Name" ? "SceneName" : propertyName));
        }

        private List<G3DLayer> Flatten()
        {
            var all = new List<G3DLayer>();
            foreach (G3DLayer layer in layers)
                Add(all, layer);
            return all;
        }

        private static void Add(List<G3DLayer> all, G3DLayer layer)
        {
            all.Add(layer);
            var group = layer as Group3DLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    Add(all, group.GetLayer(i));
            }
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
    }
}
