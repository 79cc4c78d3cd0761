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
                OnPropertyChanged("State");
            }
        }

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
            data = dataClass;
            IsValid = dataClass != null;
            var cls = dataClass as RalteTec.GeoDataBase.IBasCls;
            if (string.IsNullOrEmpty(url) && cls != null && !string.IsNullOrEmpty(cls.URL))
                url = cls.URL;
            return IsValid;
        }

        public void DetachData()
        {
            data = null;
            IsValid = false;
        }

        /// <summary>Connects the layer to the data its URL names.</summary>
        /// <summary>Draws the layer on a display (the stand-in has no renderer: nothing is drawn).</summary>
        public virtual void DrawBase(Display display)
        {
        }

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

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            PropertyChanged?.Invoke(this, new LayerEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
        public MapLayer Clone()
        {
            return default;
        }
        public bool Delete(long item)
        {
            return default;
        }
        public RalteTec.GeoObjects.SpatialRef.SRefData GetSrefInfo()
        {
            return default;
        }
        public SelectSet Select(RalteTec.GeoDataBase.QueryDef queryDef, bool arg2, Transformation trans, SelectOption selOption)
        {
            return default;
        }
        private RalteTec.GeoDataBase.XClsType clsType;

        /// <summary>The type of the attached class (the value set when no class is attached).</summary>
        public RalteTec.GeoDataBase.XClsType ClsType
        {
            get { return GetData() != null ? GetData().ClsType : clsType; }
            set { clsType = value; }
        }
        public RalteTec.GeoObjects.GeomType GeometryType { get; set; }
        public Themes Themes { get; set; }
    }
}
