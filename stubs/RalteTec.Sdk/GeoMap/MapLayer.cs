// Stand-in for the GIS SDK's map layer: a named, stateful view of one data class, found by its URL.
using System;
using System.Reflection;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public abstract class MapLayer : DocumentItem
    {
        public delegate void PropertyChangeHandle(object sender, LayerEventArgs e);

        private string url = "";
        private LayerState state = LayerState.Visible;
        private object data;

        public event PropertyChangeHandle PropertyChanged;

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
                if (value == LayerState.Active)
                    ActivatedAt = ++activations;
                OnPropertyChanged("State");
            }
        }

        private static long activations;

        /// <summary>When the layer was last made active: of a map's active layers (one of each kind) the latest is the current edit layer.</summary>
        internal long ActivatedAt { get; private set; }

        public virtual LayerType Type
        {
            get { return LayerType.XLayer; }
        }

        /// <summary>True once the layer is connected to its data.</summary>
        public bool IsValid { get; private set; }

        /// <summary>The data class behind the layer, as attached or connected (opened again by the layer's URL when its holder closed it).</summary>
        public RalteTec.GeoDataBase.IBasCls GetData()
        {
            var vector = data as RalteTec.GeoDataBase.IVectorCls;
            if (vector != null && !vector.HasOpen() && !string.IsNullOrEmpty(url))
                vector.Open(url);
            return data as RalteTec.GeoDataBase.IBasCls;
        }

        /// <summary>Shows the class in the layer; a layer without a URL takes the class's.</summary>
        public bool AttachData(object dataClass)
        {
            if (dataClass != data)
            {
                DetachData();
                if (dataClass is RalteTec.GeoDataBase.SFeatureCls)
                    ((RalteTec.GeoDataBase.SFeatureCls)dataClass).Layers++;
            }
            data = dataClass;
            IsValid = dataClass != null;
            var cls = dataClass as RalteTec.GeoDataBase.IBasCls;
            if (string.IsNullOrEmpty(url) && cls != null && !string.IsNullOrEmpty(cls.URL))
                url = cls.URL;
            return IsValid;
        }

        public void DetachData()
        {
            if (data is RalteTec.GeoDataBase.SFeatureCls)
                ((RalteTec.GeoDataBase.SFeatureCls)data).Layers--;
            data = null;
            IsValid = false;
        }

        /// <summary>Draws the layer on a display (plainly, with GDI+: features outlined and filled, no symbols).</summary>
        public virtual void DrawBase(Display display)
        {
            if (display != null)
                display.Draw(this);
        }

        /// <summary>Connects the layer to the data its URL names.</summary>
        public virtual bool ConnectData()
        {
            IsValid = data != null || !string.IsNullOrEmpty(url);
            return IsValid;
        }

        /// <summary>The range of the layer's data: its data class's Range when it has one.</summary>
        public virtual Rect Range
        {
            get
            {
                if (data == null)
                    return null;
                PropertyInfo range = data.GetType().GetProperty("Range", typeof(Rect));
                return range != null ? range.GetValue(data, null) as Rect : null;
            }
        }

        public void Dispose()
        {
        }

        internal void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new LayerEventArgs(propertyName) { Layer = this });
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
        /// <summary>A new layer of the same kind on the same data (name, URL, state and kinds copied).</summary>
        public MapLayer Clone()
        {
            MapLayer copy;
            try
            {
                copy = (MapLayer)Activator.CreateInstance(GetType(), true);
            }
            catch (MissingMethodException)
            {
                return (MapLayer)MemberwiseClone();
            }
            copy.Name = Name;
            copy.url = url;
            copy.state = state;
            copy.data = data;
            copy.IsValid = IsValid;
            copy.clsType = clsType;
            copy.GeometryType = GeometryType;
            copy.Themes = Themes;
            return copy;
        }
        /// <summary>Deletes a feature of the layer's data class.</summary>
        public bool Delete(long item)
        {
            var vector = GetData() as RalteTec.GeoDataBase.IVectorCls;
            return vector != null && vector.Delete(item);
        }
        /// <summary>The spatial reference of the layer's data (from its database; null when it has none).</summary>
        public RalteTec.GeoObjects.SpatialRef.SRefData GetSrefInfo()
        {
            RalteTec.GeoDataBase.IBasCls cls = GetData();
            return cls != null && cls.GDataBase != null && cls.SrID > 0 ? cls.GDataBase.SpatialRefMng.Get(cls.SrID) : null;
        }
        /// <summary>The features of the layer's data meeting the query, as a selection in this layer.</summary>
        public SelectSet Select(RalteTec.GeoDataBase.QueryDef queryDef, bool arg2, Transformation trans, SelectOption selOption)
        {
            var set = new SelectSet();
            var vector = GetData() as RalteTec.GeoDataBase.IVectorCls;
            if (vector != null)
                set.Append(this, vector.Select(queryDef));
            return set;
        }
        private RalteTec.GeoDataBase.XClsType clsType;

        /// <summary>The type of the attached class (the value set when no class is attached).</summary>
        public RalteTec.GeoDataBase.XClsType ClsType
        {
            get { return GetData() != null ? GetData().ClsType : clsType; }
            set { clsType = value; }
        }
        public virtual RalteTec.GeoObjects.GeomType GeometryType { get; set; }
        public Themes Themes { get; set; } = new Themes();
    }
}
