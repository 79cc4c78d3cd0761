// Stand-in for the GIS SDK's 3D layer of a scene: a named, stateful view of one data class, found by its URL.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.Scene3D
{
    public abstract class G3DLayer : DocumentItem
    {
        public delegate void PropertyChangeHandle(object sender, G3DLayerEventArgs e);

        private static readonly Dictionary<IntPtr, WeakReference> instances = new Dictionary<IntPtr, WeakReference>();
        private string url = "";
        private LayerState state = LayerState.Visible;
        private object data;

        protected G3DLayer()
        {
            lock (instances)
                instances[Handle] = new WeakReference(this);
        }

        public event PropertyChangeHandle PropertyChanged;

        /// <summary>The 3D layer with the handle, if it still exists.</summary>
        public static G3DLayer GetLayerInstance(IntPtr handle)
        {
            WeakReference reference;
            lock (instances)
                return instances.TryGetValue(handle, out reference) ? reference.Target as G3DLayer : null;
        }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                OnPropertyChanged("URL");
            }
        }

        public LayerState State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;
                state = value;
                OnPropertyChanged("State");
            }
        }

        public virtual GeomType GeometryType
        {
            get { return GeomType.Unknown; }
        }

        /// <summary>The layer's data (opened by the URL when none is attached yet, as a layer read from a document).</summary>
        public IBasCls GetData()
        {
            if (data == null && !string.IsNullOrEmpty(url))
                data = SceneData.Open(url);
            return data as IBasCls;
        }

        public bool AttachData(object dataClass)
        {
            data = dataClass;
            return dataClass != null;
        }

        public bool DetachData()
        {
            bool had = data != null;
            data = null;
            return had;
        }

        /// <summary>Opens the class the URL names (when no data is attached yet); true when the layer has data.</summary>
        public virtual bool ConnectData()
        {
            if (data == null && !string.IsNullOrEmpty(url))
                data = SceneData.Open(url);
            return data != null;
        }

        /// <summary>The spatial reference given to the layer (null when none is).</summary>
        public SRefData GetSRS()
        {
            return srs;
        }

        internal SRefData srs;

        internal bool IsVisible
        {
            get { return state != LayerState.Invisible && state != LayerState.Invalid; }
        }

        /// <summary>The layer's index when the scene's layers and their sub-layers are counted in drawing order.</summary>
        public int GetLayerRenderIndex()
        {
            Scene scene = OwnerScene;
            return scene != null ? scene.RenderIndexOf(this) : -1;
        }

        internal Scene OwnerScene
        {
            get
            {
                DocumentItem item = Parent;
                while (item != null && !(item is Scene))
                    item = item.Parent;
                return item as Scene;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new G3DLayerEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
    }
}
