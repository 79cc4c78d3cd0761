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
