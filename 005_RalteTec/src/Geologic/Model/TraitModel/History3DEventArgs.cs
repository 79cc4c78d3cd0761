using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// history 3d 传递事件参数
    /// </summary>
    public class History3DEventArgs
    {
        /// <summary>
        /// 3d 图层
        /// </summary>
        public G3DLayer g3DLayer = null;

        /// <summary>
        /// 操作的 oid
        /// </summary>
        public long oid = 0;

        /// <summary>
        /// 操作类型
        /// </summary>
        public int opertype = 0;

        /// <summary>
        /// 数据类型
        /// </summary>
        public int operDataType = 0;

        /// <summary>
        /// 数据类型 , geometry ...
        /// </summary>
        public int dataType = 0;

        /// <summary>
        /// Carries both operation types. opertype comes from the start of the replayed step, and
        /// operDataType comes from the step being undone or redone.
        /// </summary>
        public History3DEventArgs(G3DLayer g3DLayer, long oid, int opertype, int operDataType, int dataType)
        {
            this.g3DLayer = g3DLayer;

            this.oid = oid;

            this.opertype = opertype;

            this.operDataType = operDataType;

            this.dataType = dataType;
        }
    }
}
