// Stand-in for the GIS SDK's vector layer: a layer over a simple feature class or an annotation class.
using RalteTec.GeoObjects;

namespace RalteTec.GeoMap
{
    public class VectorLayer : MapLayer, System.IDisposable
    {
        private GeomType geometryType = GeomType.Unknown;

        public VectorLayer()
        {
        }

        public VectorLayer(VectorLayerType type)
        {
            VectorType = type;
            if (type == VectorLayerType.Annotation)
                geometryType = GeomType.Annotation;
        }

        public VectorLayerType VectorType { get; private set; }

        public override LayerType Type
        {
            get { return GeometryType == GeomType.Annotation ? LayerType.LabelLayer : LayerType.SimpleLayer; }
        }

        /// <summary>Connects to the simple feature class or annotation class its GDBP:// URL names.</summary>
        public override bool ConnectData()
        {
            if (GetData() == null && !string.IsNullOrEmpty(URL))
            {
                var sfcls = new RalteTec.GeoDataBase.SFeatureCls();
                var acls = new RalteTec.GeoDataBase.AnnotationCls();
                if (sfcls.Open(URL))
                    AttachData(sfcls);
                else if (acls.Open(URL))
                    AttachData(acls);
            }
            return base.ConnectData();
        }

        /// <summary>The geometry kind of the layer's data: the data class's GeomType when it has one.</summary>
        public GeomType GeometryType
        {
            get
            {
                object data = GetData();
                if (data != null)
                {
                    var property = data.GetType().GetProperty("GeomType");
                    if (property != null && property.PropertyType == typeof(GeomType))
                        return (GeomType)property.GetValue(data, null);
                }
                return geometryType;
            }
            set { geometryType = value; }
        }
        public int GetCurLayerNo()
        {
            return default;
        }
        public int GetLayerCount()
        {
            return default;
        }
        public layerItem GetLayerInfo(int i)
        {
            return default;
        }
        public RalteTec.GeoObjects.SpatialRef.SRefData GetSrefInfo()
        {
            return default;
        }
        public void ReCreateLayerNo()
        {
        }
        public void TurnOnOffLayer(int arg1, bool arg2)
        {
        }
        public bool DispCoord { get; set; }
        public bool FollowZoom { get; set; }
        public double SymbolScale { get; set; }
        public bool SymbolShow { get; set; }
        public SystemLibrary SysLibrary { get; set; }
        public void Dispose()
        {
        }
    }
}
