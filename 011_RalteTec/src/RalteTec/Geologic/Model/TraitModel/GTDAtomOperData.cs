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
            m_oid = oid;
            *(long*)m_obj = oid;
            m_geometry = sfcls.GetGeometry(oid);
            m_att = sfcls.GetAtt(oid);
            return m_geometry != null || OperType == OperationType.Add ? 1 : 0;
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
            RalteTec.GeoObjects.Geometry.IGeometry now = m_sfcls.GetGeometry(m_oid);
            RalteTec.GeoObjects.Att.Record att = m_sfcls.GetAtt(m_oid);
            if (m_geometry != null)
                m_sfcls.Update(m_oid, m_geometry, m_att, null);
            m_geometry = now;
            m_att = att;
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
                IntPtr _pNir = new IntPtr(m_obj);
                return _pNir;
            }
        }
    }
}
