// Stand-in for the GIS SDK's vector atom oper data: one change to one feature of a vector layer, recorded for an edit history
// (its state when recorded: before a modification or deletion, after an addition), taken back and made again by swapping.
namespace RalteTec.GeoMap
{
    public class VectorAtomOperData : AtomOperData, System.IDisposable
    {
        private MapLayer layer;
        private long oid;
        private RalteTec.GeoObjects.Geometry.IGeometry geometry;
        private RalteTec.GeoObjects.Att.Record att;
        private RalteTec.GeoObjects.Info.GeomInfo info;

        /// <summary>Marks the layer's data as changed: the layer tells its listeners (property "Edition"), so views draw it again.</summary>
        public static void IncreaseLayerEdition(MapLayer pSFtLayer)
        {
            if (pSFtLayer != null)
                pSFtLayer.RaisePropertyChanged("Edition");
        }
        /// <summary>Records the feature of the layer: its geometry, attributes and info now (nothing for an addition).</summary>
        public void SetOperData(MapLayer gridLinLayer, long oid, bool arg3)
        {
            layer = gridLinLayer;
            this.oid = oid;
            var cls = gridLinLayer != null ? gridLinLayer.GetData() as RalteTec.GeoDataBase.IVectorCls : null;
            bool added = OperType == OperationType.Add;
            RalteTec.GeoObjects.Geometry.IGeometry now = cls != null && !added ? cls.GetGeometry(oid) : null;
            geometry = now != null ? now.Clone() : null;
            att = cls != null && !added ? cls.GetAtt(oid) : null;
            info = cls != null && !added ? cls.GetInfo(oid) : null;
        }

        public override MapLayer Layer
        {
            get { return layer; }
        }

        public override long OID
        {
            get { return oid; }
        }

        /// <summary>Undo and redo both exchange the feature with the recorded state (no geometry: the feature did not exist).</summary>
        protected internal override void Undo()
        {
            Swap();
        }

        protected internal override void Redo()
        {
            Swap();
        }

        private void Swap()
        {
            var cls = layer != null ? layer.GetData() as RalteTec.GeoDataBase.IVectorCls : null;
            if (cls == null)
                return;
            RalteTec.GeoObjects.Geometry.IGeometry now = cls.GetGeometry(oid);
            RalteTec.GeoObjects.Att.Record nowAtt = cls.GetAtt(oid);
            RalteTec.GeoObjects.Info.GeomInfo nowInfo = cls.GetInfo(oid);
            if (geometry == null)
            {
                if (now != null)
                    cls.Delete(oid);
            }
            else if (now != null)
                cls.Update(oid, geometry, att, info);
            else
                oid = cls.Append(geometry, att, info);
            geometry = now != null ? now.Clone() : null;
            att = nowAtt;
            info = nowInfo;
        }
        public void SetOperData(MapLayer layer, long arg2)
        {
            SetOperData(layer, arg2, true);
        }
        public OperationDataType OperDataType { get; set; }
        public OperationType OperType { get; set; }
        public void SetOperData(MapLayer gridLinLayer, object oid, bool arg3)
        {
            SetOperData(gridLinLayer, System.Convert.ToInt64(oid), arg3);
        }
        public void Dispose()
        {
        }
    }
}
