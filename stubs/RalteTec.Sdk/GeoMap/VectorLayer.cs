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

        /// <summary>The geometry kind of the layer's data: the data class's GeomType when it has one, annotation for an annotation class.</summary>
        public override GeomType GeometryType
        {
            get
            {
                object data = GetData();
                if (data is RalteTec.GeoDataBase.AnnotationCls)
                    return GeomType.Annotation;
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
        // The sub-layers of the layer: the distinct values of its data's mpLayer field, each shown or hidden.
        private System.Collections.Generic.List<int> layerNos;
        private readonly System.Collections.Generic.Dictionary<int, bool> layerOn = new System.Collections.Generic.Dictionary<int, bool>();
        private int curLayerNo;

        /// <summary>The sub-layer new features go into (0 until another is chosen).</summary>
        public int GetCurLayerNo()
        {
            return curLayerNo;
        }
        public int GetLayerCount()
        {
            if (layerNos == null)
                ReCreateLayerNo();
            return layerNos.Count;
        }
        /// <summary>The i-th sub-layer (by number) and whether it is shown; null when out of range.</summary>
        public layerItem GetLayerInfo(int i)
        {
            if (layerNos == null)
                ReCreateLayerNo();
            if (i < 0 || i >= layerNos.Count)
                return null;
            bool on;
            return new layerItem { LayerNo = layerNos[i], IsOnOrOff = !layerOn.TryGetValue(layerNos[i], out on) || on };
        }
        /// <summary>Collects the sub-layer numbers again from the data's mpLayer values.</summary>
        public void ReCreateLayerNo()
        {
            var nos = new System.Collections.Generic.SortedSet<int>();
            var vector = GetData() as RalteTec.GeoDataBase.IVectorCls;
            RalteTec.GeoDataBase.RecordSet set = vector != null ? vector.Select((RalteTec.GeoDataBase.QueryDef)null) : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                object v = set.Att != null ? set.Att.get_FldVal("mpLayer") : null;
                int no;
                if (v != null && int.TryParse(System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), out no))
                    nos.Add(no);
            }
            layerNos = new System.Collections.Generic.List<int>(nos);
        }
        /// <summary>Chooses the sub-layer new features go into.</summary>
        public void SetCurLayerNo(int layerNo)
        {
            curLayerNo = layerNo;
        }
        /// <summary>Gives a feature just stored through the layer the current sub-layer number (mpLayer) and its length, or area
        /// and perimeter (mpLength, mpArea, mpPerimeter), where its class has those fields.</summary>
        internal void StampNewFeature(long id)
        {
            var cls = GetData() as RalteTec.GeoDataBase.IVectorCls;
            RalteTec.GeoObjects.Att.Record att = cls != null ? cls.GetAtt(id) : null;
            if (att != null && att.SetValue("mpLayer", curLayerNo))
                cls.UpdateAtt(id, att);
            if (cls is RalteTec.GeoDataBase.SFeatureCls)
                ((RalteTec.GeoDataBase.SFeatureCls)cls).CalcGeomFeature(id);
        }
        /// <summary>Shows or hides a sub-layer.</summary>
        public void TurnOnOffLayer(int arg1, bool arg2)
        {
            layerOn[arg1] = arg2;
        }
        public bool DispCoord { get; set; }
        public bool FollowZoom { get; set; }
        public double SymbolScale { get; set; }
        public bool SymbolShow { get; set; }
        private SystemLibrary sysLibrary;

        /// <summary>The layer's system library; the default one until another is set.</summary>
        public SystemLibrary SysLibrary
        {
            get { return sysLibrary ?? (sysLibrary = SystemLibrarys.GetSystemLibrarys().GetDefaultSystemLibrary()); }
            set { sysLibrary = value; }
        }
        public void Dispose()
        {
        }
    }
}
