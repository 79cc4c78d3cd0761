/*
 * Builds temporary arc–polygon topology over a line feature class in native code and answers
 * queries against it. The constructor attaches a native topology object and sets the line class as
 * its source. ConstructTopo must then succeed before arc_GetPolygonEx, polygon_getArcIDs,
 * arc_GetAnyLine and getArcSfcls return results, because each checks the flag it sets.
 * GetBoundLineFcls needs only the native object. Dispose frees the native object through
 * TempTopoPointer.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
    public class TempTopoCls : IDisposable
    {
        /// <summary>
        /// Owns the native topology object for the life of this instance.
        /// </summary>
        private readonly TempTopoPointer m_obj;

        public unsafe TempTopoCls(SFeatureCls lineCls)
        {
            m_obj = new TempTopoPointer();
            m_obj.Attach((CTempTopoCls*)Module1.@new(4));
            // A null lineCls still creates the object, just with no source set.
            if (lineCls != null)
                NativeInterop.CTempTopoCls__SetSource(TempTopoPointer.op_MemberSelection(m_obj), (CSFeatureCls*)lineCls.Handle.ToPointer());
        }

        /// <summary>
        /// 弧段所在的区（以弧段为边界的区）
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool arc_GetPolygonEx(long arcID, ref long[] polygonIDs)
        {
            // polygonIDs is replaced only once topology is built; true means at least one polygon
            // was returned.
            if ((CTempTopoCls*)this.m_obj == null || !this.hasConstruceTopo)
                return false;
            polygonIDs = NativeInterop.CTempTopoCls__ArcPolygons(TempTopoPointer.op_MemberSelection(this.m_obj), arcID);
            return polygonIDs.Length > 0;
        }

        /// <summary>
        /// 区的边界弧段
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool polygon_getArcIDs(uint polygonID, ref long[] arcIDs)
        {
            // arcIDs is replaced only once topology is built; true means the polygon has at least
            // one arc.
            if ((CTempTopoCls*)this.m_obj == null || !this.hasConstruceTopo)
                return false;
            arcIDs = NativeInterop.CTempTopoCls__PolygonArcs(TempTopoPointer.op_MemberSelection(this.m_obj), polygonID);
            return arcIDs.Length > 0;
        }
        /// <summary>
        /// Stores the result of the last ConstructTopo call, so a later failed build switches the
        /// queries off again.
        /// </summary>
        private bool hasConstruceTopo;

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ConstructTopo()
        {
            if ((CTempTopoCls*)this.m_obj != null)
            {
                bool flag = NativeInterop.CTempTopoCls__ConstructTopo(TempTopoPointer.op_MemberSelection(this.m_obj));
                this.hasConstruceTopo = flag;
                return flag;
            }
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool arc_GetAnyLine(long arcID, GeoVarLine anylin)
        {
            // anylin is filled in place with the arc's geometry; the method returns false on null
            // input or before topology is built.
            if ((((CTempTopoCls*)this.m_obj != null) && this.hasConstruceTopo) && (anylin != null))
            {
                CAnyLine* ptrPtr2;
                IntPtr ptr6 = anylin.Handle;
                ptrPtr2 = (CAnyLine*) ptr6.ToPointer();
                return NativeInterop.CTempTopoCls__arc_GetAnyLine(TempTopoPointer.op_MemberSelection(this.m_obj), arcID, ptrPtr2);
            }
            return false;
        }

        public unsafe SFeatureCls getArcSfcls()
        {
            if (((CTempTopoCls*)this.m_obj != null) && this.hasConstruceTopo)
            {
                SFeatureCls cls2;
                // Each call wraps the native class in a new SFeatureCls; a null from native code
                // gives null.
                CSFeatureCls* clsPtr2 = NativeInterop.CTempTopoCls__getArcSfcls(TempTopoPointer.op_MemberSelection(this.m_obj));
                if (clsPtr2 == null)
                {
                    return null;
                }
                IntPtr ptr4 = new IntPtr(clsPtr2);
                cls2 = new SFeatureCls(ptr4);
                if (cls2 == null)
                {
                    return null;
                }
                return cls2;
            }
            return null;
        }

        public unsafe long GetBoundLineFcls(SFeatureCls ptCls)
        {
            // Does not require ConstructTopo; returns 0 when there is no native object or ptCls is
            // null.
            if (((CTempTopoCls*)this.m_obj != null) && (ptCls != null))
            {
                IntPtr ptr4 = ptCls.Handle;
                return NativeInterop.CTempTopoCls__GetBoundLineFcls(TempTopoPointer.op_MemberSelection(this.m_obj), (CSFeatureCls*) ptr4.ToPointer());
            }
            return 0L;
        }

        /// <summary>
        /// Only the disposing path frees the native object.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ((IDisposable)this.m_obj).Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
