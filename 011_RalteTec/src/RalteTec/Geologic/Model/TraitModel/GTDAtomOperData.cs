using RalteTec.GeoMap;
using System;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// 钻孔数据
    /// </summary>
    public class GTDAtomOperData : AtomOperData
    {
        private unsafe CGTDAtomOperData* m_obj;
        private RalteTec.Scene3D.Scene m_scene;
        private RalteTec.GeoDataBase.SFeatureCls m_sfcls;
        private long m_oid;
        private RalteTec.GeoObjects.Geometry.IGeometry m_geometry;
        private RalteTec.GeoObjects.Att.Record m_att;
        private RalteTec.GeoObjects.Info.GeomInfo m_info;
        private string m_url;

        public unsafe GTDAtomOperData()
        {
            m_obj = (CGTDAtomOperData*)NativeInterop.New(32u);
        }

        public GTDAtomOperData(RalteTec.Scene3D.Scene scene)
            : this()
        {
            m_scene = scene;
        }

        /// <summary>
        /// 操作类型（记录中 16 字节处）
        /// </summary>
        public unsafe OperationType OperType
        {
            set { *(int*)((byte*)m_obj + 16) = (int)value; }
            get { return (OperationType)(*(int*)((byte*)m_obj + 16)); }
        }

        /// <summary>
        /// 数据类型（记录中 20 字节处）
        /// </summary>
        public unsafe int DataType
        {
            set { *(int*)((byte*)m_obj + 20) = value; }
            get { return *(int*)((byte*)m_obj + 20); }
        }

        public void SetDataType(int type)
        {
            DataType = type;
        }

        public override long OID
        {
            get { return m_oid; }
        }

        /// <summary>
        /// 记录所在的场景图层（以其句柄表示，G3DLayer.GetLayerInstance 据此找回三维图层）
        /// </summary>
        public override MapLayer Layer
        {
            get
            {
                if (m_scene == null || string.IsNullOrEmpty(m_url))
                    return null;
                string url = m_url.Replace("/fds/", "/ds/");
                RalteTec.Scene3D.G3DLayer layer;
                for (int i = 0; (layer = m_scene.GetLayerEx(i)) != null; i++)
                {
                    var cls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                    string layerUrl = cls != null ? cls.URL : layer.URL;
                    if (layerUrl != null && string.Compare(layerUrl.Replace("/fds/", "/ds/"), url, true) == 0)
                        return new SceneLayerHandle(layer);
                }
                return null;
            }
        }

        // A scene layer as an edit-history layer: the same handle.
        private sealed class SceneLayerHandle : MapLayer
        {
            public SceneLayerHandle(RalteTec.Scene3D.G3DLayer layer)
            {
                Handle = layer.Handle;
                Name = layer.Name;
            }
        }

        public override int OperTypeValue
        {
            get { return (int)OperType; }
        }

        public override int DataTypeValue
        {
            get { return DataType; }
        }

        /// <summary>
        /// 记录要素类 sfcls 中要素 oid 当前的几何和属性，撤销时恢复；返回 1（要素不存在时返回 0）
        /// </summary>
        public unsafe int SetOperData(RalteTec.GeoDataBase.SFeatureCls sfcls, int oid, bool bSave)
        {
            if (sfcls == null || oid <= 0)
                return 0;
            m_sfcls = sfcls;
            m_url = sfcls.URL;
            m_oid = oid;
            *(long*)m_obj = oid;
            // An added feature is recorded after it was appended: undoing the add takes it out again.
            bool added = OperType == OperationType.Add;
            RalteTec.GeoObjects.Geometry.IGeometry geometry = added ? null : sfcls.GetGeometry(oid);
            // A copy: the tools change the geometry they read in place before writing it back.
            m_geometry = geometry != null ? geometry.Clone() : null;
            m_att = added ? null : sfcls.GetAtt(oid);
            m_info = added ? null : sfcls.GetInfo(oid);
            return m_geometry != null || (added && sfcls.GetGeometry(oid) != null) ? 1 : 0;
        }

        /// <summary>
        /// 记录渲染节点所指的要素（其图层的要素类中的该模型）
        /// </summary>
        public int SetOperData(RalteTec.Scene3D.Render3DNode node, bool bSave)
        {
            if (node == null || node.Layer == null)
                return 0;
            return SetOperData(node.Layer.GetData() as RalteTec.GeoDataBase.SFeatureCls, (int)node.ModelID, bSave);
        }

        /// <summary>
        /// 撤销与重做都是与记录的数据互换
        /// </summary>
        protected override void Undo()
        {
            Swap();
        }

        protected override void Redo()
        {
            Swap();
        }

        private void Swap()
        {
            if (m_sfcls == null)
                return;
            // The tool that recorded the change may have closed its class since: it is opened again by its URL.
            if (!m_sfcls.HasOpen())
            {
                m_sfcls = new RalteTec.GeoDataBase.SFeatureCls();
                if (!m_sfcls.Open(m_url))
                    return;
            }
            RalteTec.GeoObjects.Geometry.IGeometry now = m_sfcls.GetGeometry(m_oid);
            RalteTec.GeoObjects.Att.Record att = m_sfcls.GetAtt(m_oid);
            RalteTec.GeoObjects.Info.GeomInfo info = m_sfcls.GetInfo(m_oid);
            // A missing recorded geometry means the feature did not exist; a deleted feature comes back under a new id.
            if (m_geometry == null)
            {
                if (now != null)
                    m_sfcls.Delete(m_oid);
            }
            else if (now != null)
                m_sfcls.Update(m_oid, m_geometry, m_att, m_info);
            else
                m_oid = m_sfcls.Append(m_geometry, m_att, m_info);
            m_geometry = now;
            m_att = att;
            m_info = info;
        }

        /// <summary>
        /// 钻孔数据的内存id
        /// </summary>
        public unsafe override IntPtr Handle
        {
            // Returns the current native pointer each call, so the handle is zero until m_obj is
            // set.
            get
            {
                //钻孔数据指针转换为intptr
                return new IntPtr(m_obj);
            }
        }
    }
}
