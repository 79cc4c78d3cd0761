/*
 * Wraps a native CUnitCell held by NativeUnitCell, which frees it on Dispose or during
 * finalization. The two section methods turn the feature classes into native pointers through
 * Handle and forward them to CUnitCellFun. They return 0 when the native cell or either class is
 * missing.
 */
using System;
namespace RalteTec.Geologic.Model.TraitModel
{
    public class UnitCell : IDisposable
    {
        private readonly NativeUnitCell m_obj;

        public unsafe UnitCell()
        {
            m_obj = new NativeUnitCell();
            // The wrapper takes ownership of the 16-byte block, so disposing it runs the native
            // destructor and frees the memory.
            m_obj.Attach((CUnitCell*)CUnitCell.operator_new(16));
        }

        /// <summary>
        /// 由剖面线类和剖面面类调整剖面（剖面线与面贴合），返回调整的剖面数
        /// </summary>
        public unsafe long AdjustSection(RalteTec.GeoDataBase.SFeatureCls lineCls, RalteTec.GeoDataBase.SFeatureCls regCls)
        {
            if ((CUnitCell*)m_obj == null || lineCls == null || regCls == null)
                return 0;
            return CUnitCellFun.AdjustSection((CUnitCell*)m_obj, (CSFeatureCls*)lineCls.Handle.ToPointer(), (CSFeatureCls*)regCls.Handle.ToPointer());
        }

        /// <summary>
        /// 由剖面线类和剖面面类生成单元格，ids 为各单元格的面号，count 为个数
        /// </summary>
        public unsafe long MakeUnitCell(RalteTec.GeoDataBase.SFeatureCls lineCls, RalteTec.GeoDataBase.SFeatureCls regCls, int type, ref int[] ids, ref int count)
        {
            if ((CUnitCell*)m_obj == null || lineCls == null || regCls == null)
                return 0;
            // ids and count are passed by ref so that the native call can set them.
            return CUnitCellFun.MakeUnitCell((CUnitCell*)m_obj, (CSFeatureCls*)lineCls.Handle.ToPointer(), (CSFeatureCls*)regCls.Handle.ToPointer(), type, ref ids, ref count);
        }
        /// <summary>
        /// Static, so one handler is shared by all instances.
        /// </summary>
        public static GetMSG Getmsg;
        public void Reset()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_obj.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public delegate void GetMSG(int per, string msg);
    }
}
