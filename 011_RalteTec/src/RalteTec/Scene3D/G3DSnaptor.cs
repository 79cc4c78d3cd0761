/*
 * Wraps a native 3D snapping object and the managed snap tool built on it, and also holds wrappers
 * that own native borehole and borehole-layer records. G3DSnaptor forwards each call to a Module1
 * function on its native pointer, which is held in a SnaptorHandle that Dispose releases.
 * SnapTool3D keeps the scale, tolerance, snap-type mask and current snap result alongside the
 * snaptor. On mouse down it raises SnapClickEvent with the last snap state. NativeBHDataPtr and
 * NativeBHLayDataPtr own a native pointer that can be attached, detached or freed, and BHData
 * reads and writes the borehole fields through such a pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class G3DSnaptor : IDisposable
    {
        /// <summary>
        /// Handle to the native snaptor. Each method converts it to the native pointer with an
        /// explicit cast, and Dispose(bool) disposes it.
        /// </summary>
        private readonly SnaptorHandle m_native;

        public unsafe G3DSnaptor()
        {
            m_native = new SnaptorHandle();
            // Native storage comes from Module1.@new and is attached to the handle.
            m_native.Attach((CG3DSnaptor*)Module1.@new(4));
        }

         /// <summary>
         /// 
         /// </summary>
         /// <param name="scene"></param>
         unsafe public void SetSnaptorData(Scene scene)
         {
             // A null scene is forwarded as a null scene pointer; ResetState relies on this when
             // it calls with null.
             if (null == scene)            
                 Module1.dzh((CG3DSnaptor*)m_native, null);             
             else
             {
                 IntPtr ptr = scene.Handle;
                 Module1.dzh((CG3DSnaptor*)m_native, (CGScene*)ptr.ToPointer());
             }             
         }

         /// <summary>
         /// 设置吸引半径
         /// </summary>
         /// <param name="lRadius"></param>
         unsafe public void SetSnaptorRadius(double lRadius)
         {
             // SnapTool3D.SetTolerance passes its value here even when the value is not positive.
             Module1.dzg((CG3DSnaptor*)m_native, lRadius);
         }

         /// <summary>
         /// 获取吸引距离
         /// </summary>
         /// <returns></returns>
         unsafe public double GetSnaptorRadius()
         {
             return Module1.dzf((CG3DSnaptor*)m_native);
         }

         /// <summary>
         /// 增加吸引类型
         /// </summary>
         /// <param name="type"></param>
         unsafe public void AppendSnapType(int type)
         {
             // Types are added one value at a time. SnapTool3D.SetSnapType clears the list and
             // makes one call for each set bit.
             Module1.dze((CG3DSnaptor*)m_native, type);
         }

         /// <summary>
         /// 删除吸引类型
         /// </summary> 
         /// <param name="type"></param>
         unsafe public void RemoveSnapType(int type)
         {
             Module1.dzd((CG3DSnaptor*)m_native, type);
         }

         /// <summary>
         /// 清空吸引类型
         /// </summary> 
         unsafe public void ClearSnapType()
         {
             Module1.dzc((CG3DSnaptor*)m_native);
         }

         /// <summary>
         /// 获取吸引类型
         /// </summary> 
         /// <returns></returns>
         unsafe public int GetSnaptorType()
         {
             return Module1.dzb((CG3DSnaptor*)m_native);
         }

         /// <summary>
         /// 启动吸附
         /// </summary>
         unsafe public void StartSnaptor()
         {
             Module1.dza((CG3DSnaptor*)m_native);
         }

         /// <summary>
         /// 关闭吸附
         /// </summary>
         unsafe public void EndSnaptor()
         {
             Module1.dyz((CG3DSnaptor*)m_native);
         }

         /// <summary>
         /// 吸附绘图
         /// </summary>
         /// <param name="clr"></param>
         /// <param name="pScale"></param>
         /// <returns></returns>
         unsafe public double DrawSnapDot(int clr, Dot3D pScale)
         {
             IntPtr ptr = pScale.Handle;
             // pScale's Handle is passed as the native 3D dot pointer, and the native double
             // result is returned unchanged.
             return Module1.dyx((CG3DSnaptor*)m_native, clr, (D_3DOT*)ptr.ToPointer());
         }

         /// <summary>
         /// 设置比例尺
         /// </summary>
         /// <param name="x"></param>
         /// <param name="y"></param>
         /// <param name="z"></param>
         unsafe public void SetScale(double x, double y, double z)
         {
             // Only SetScale checks the native pointer for null. The other members pass it
             // straight through.
             if (null != (CG3DSnaptor*)m_native)
             {
                 Module1.dyw((CG3DSnaptor*)m_native, x, y, z);
             }
         }

        #region IDisposable 成员

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Releasing the handle inside finally means a thread abort cannot interrupt the
                // release partway through.
                try
                {
                }
                finally
                {
                    ((IDisposable)this.m_native).Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }


    public partial class SnapTool3D : IDisposable
    {
        public delegate void SnapDotEventHandler(SnapStru snapStru);
        /// <summary>
        /// Backing delegate for SnapClickEvent, changed only inside the synchronized accessors
        /// below.
        /// </summary>
        private SnapDotEventHandler SnapClickEventhandler;
        public event SnapDotEventHandler SnapClickEvent
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SnapClickEventhandler = (SnapDotEventHandler)System.Delegate.Combine(this.SnapClickEventhandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SnapClickEventhandler = (SnapDotEventHandler)System.Delegate.Remove(this.SnapClickEventhandler, value);
            }
        }

        /// <summary>
        /// Snaptor that receives scale, radius and type changes. SetScale and ResetState use it
        /// without a null check, while SetSnapType and SetTolerance check it first.
        /// </summary>
        G3DSnaptor m_Snaptor;

        SceneControl m_control;

        /// <summary>
        /// Last snapped dot. OnMouseDown returns it whether or not the snap succeeded.
        /// </summary>
        Dot3D m_dotShow;

        /// <summary>
        /// Names of labels placed in the scene, where an empty string means no label. ResetState
        /// and clearLable remove each non-empty one and reset it to empty.
        /// </summary>
        string m_strLabelOnly;
        string m_strLabelDotOnly;
        string m_strLabelTemp0;
        string m_strLabelTemp1;
        Dot3D m_Scale;

        /// <summary>
        /// m_modelInfo, m_currentType and m_dotShow describe the current snap, and they are passed
        /// on only when m_isSuccess is true.
        /// </summary>
        ModelInfo m_modelInfo;
        bool m_isSuccess;
        /// <summary>
        /// Last positive tolerance given to SetTolerance, read back by GetTolerance.
        /// </summary>
        double m_tolerance;
        uint m_snapType;//控制吸附类型

        SnapType3D m_currentType;
        bool m_bShowAssistDot;
        uint m_colValue;
        string m_lableFilePathDot;
        string m_lableFilePathAssist;

        /// <summary>
        /// 默认采用的是没有倾斜的水平状态 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual Dot3D OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // When no snap is active, only bSuccess = false is set on the new SnapStru, so
            // handlers must check bSuccess before reading its other fields.
            SnapStru arg = new SnapStru();
            if (m_isSuccess)
            {
                arg.bSuccess = m_isSuccess;
                arg.modelInfo = m_modelInfo;
                arg.snapDot = m_dotShow;
                arg.snapType = m_currentType;

                arg.Tag = m_Tag;
            }
            else
            {
                arg.bSuccess = false;
            }
            // The handler is copied to a local before the null check, so a concurrent remove
            // between the check and the call cannot leave it null.
            SnapDotEventHandler anSnapClickEvent = this.SnapClickEventhandler;
            if (anSnapClickEvent != null)
            {
                anSnapClickEvent(arg);
            }
            // The return value is m_dotShow even when the snap failed, so callers then get
            // whatever dot was last stored.
            return m_dotShow;
        }

        public void SetScale(double xScale, double yScale, double zScale)
        {
            // m_Scale is updated before the snaptor, and GetScale reads only this managed copy,
            // not native code.
            m_Scale.X = xScale;
            m_Scale.Y = yScale;
            m_Scale.Z = zScale;
            m_Snaptor.SetScale(xScale, yScale, zScale);
        }

        public void GetScale(ref double xScale, ref double yScale, ref double zScale)
        {
            xScale = m_Scale.X;
            yScale = m_Scale.Y;
            zScale = m_Scale.Z;
        }

        private object m_Tag;

        /// <summary>
        /// 设置状态信息，主要是清空之前的信息
        /// </summary>
        public void ResetState()
        {
            // The label manager is used without null checks, unlike in clearLable. ResetState also
            // clears m_isSuccess and removes the snaptor's scene.
            Label3DManager labelMgr = m_control.GetLabelMgr();
            m_isSuccess = false;
            if (m_strLabelOnly != "")
            {
                labelMgr.RemoveLabel(m_strLabelOnly);
                m_strLabelOnly = "";
            }
            if (m_strLabelDotOnly != "")
            {
                labelMgr.RemoveLabel(m_strLabelDotOnly);
                m_strLabelDotOnly = "";
            }
            if (m_strLabelTemp0 != "")
            {
                labelMgr.RemoveLabel(m_strLabelTemp0);
                m_strLabelTemp0 = "";
            }
            if (m_strLabelTemp1 != "")
            {
                labelMgr.RemoveLabel(m_strLabelTemp1);
                m_strLabelTemp1 = "";
            }
            // Passing a null scene to the snaptor is the last step, after all labels are removed.
            m_Snaptor.SetSnaptorData(null);
        }


        //设置吸附类型
        public void SetSnapType(uint type)
        {
            // The full mask is stored, but only bits 4096, 8192, 16384 and 32768 reach the
            // snaptor, whose list is rebuilt from scratch each time. For example, type 12288 (4096
            // + 8192) clears the list and then appends 4096 and 8192. GetSnapType still returns
            // 12288, together with any other bits that were set.
            m_snapType = type;
            if (m_Snaptor != null)
            {
                m_Snaptor.ClearSnapType();
                if ((m_snapType & 4096u) != 0)
                {
                    m_Snaptor.AppendSnapType(4096);
                }
                if ((m_snapType & 8192u) != 0)
                {
                    m_Snaptor.AppendSnapType(8192);
                }
                if ((m_snapType & 16384u) != 0)
                {
                    m_Snaptor.AppendSnapType(16384);
                }
                if ((m_snapType & 32768u) != 0)
                {
                    m_Snaptor.AppendSnapType(32768);
                }
            }
        }

        //获取吸附类型
        public void GetSnapType(ref uint type)
        {
            type = m_snapType;
        }

        public void SetTolerance(double tolerance)
        {
            // A zero or negative tolerance leaves m_tolerance unchanged, yet that value is still
            // passed on as the snaptor radius.
            if (tolerance > 0)
            {
                m_tolerance = tolerance;
            }
            if (m_Snaptor != null)
            {
                m_Snaptor.SetSnaptorRadius(tolerance);
            }
        }

        /// <summary>
        /// Writes through a raw pointer, so the caller must supply a valid address of a double.
        /// </summary>
        unsafe public void GetTolerance(double* tolerance)
        {
            *tolerance = m_tolerance;
        }

        public void SetAssistDotShow(bool bShow)
        {
            m_bShowAssistDot = bShow;
        }

        /// <summary>
        /// Does the same label clean-up as ResetState, but does nothing when the control or label
        /// manager is null, and it leaves m_isSuccess and the snaptor untouched.
        /// </summary>
        private void clearLable()
        {
            SceneControl control = m_control;
            if (null != control)
            {
                Label3DManager pLabelMgr;
                pLabelMgr = control.GetLabelMgr();
                if (null != pLabelMgr)
                {
                    if (m_strLabelOnly != "")
                    {
                        pLabelMgr.RemoveLabel(m_strLabelOnly);
                        m_strLabelOnly = "";
                    }
                    if (m_strLabelDotOnly != "")
                    {
                        pLabelMgr.RemoveLabel(m_strLabelDotOnly);
                        m_strLabelDotOnly = "";
                    }
                    //如果是lable存在的话删除，并且是可以删除掉的
                    if (m_strLabelTemp0 != "")
                    {
                        pLabelMgr.RemoveLabel(m_strLabelTemp0);
                        m_strLabelTemp0 = "";
                    }
                    if (m_strLabelTemp1 != "")
                    {
                        pLabelMgr.RemoveLabel(m_strLabelTemp1);
                        m_strLabelTemp1 = "";
                    }
                }
            }
        }

        protected virtual void Dispose(bool bDisposing)
        {
            // ReleaseSnapTool runs only when Dispose is called explicitly.
            if (bDisposing)
            {
                this.ReleaseSnapTool();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class Snap3DConfig
    {
        /// <summary>
        /// One flag shared by every user of Snap3DConfig, because both the field and the property
        /// are static.
        /// </summary>
        private static bool m_isSnap;//该对象是否需要吸附
        public static bool IsSnap
        {
            // U1 makes the bool marshal as a single byte when the getter or setter is reached
            // through interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isSnap;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isSnap = value;
            }
        }
    }
}
internal unsafe partial class NativeBHDataPtr : IDisposable
{
    /// <summary>
    /// _ptr is the held native record, and _bFree marks whether this wrapper is responsible for
    /// freeing it; it starts as true.
    /// </summary>
    private Geo_TBHData* _ptr;
    private bool _bFree;
    public NativeBHDataPtr()
    {
        this._ptr = null;
        this._bFree = true;
    }

    /// <summary>
    /// The finalizer takes the Dispose(false) path, which still ends in FreeNative.
    /// </summary>
    ~NativeBHDataPtr()
    {
        Dispose(false);
    }

    /// <summary>
    /// op_Assign replaces the held pointer through Attach and returns this, so assignments can be
    /// chained.
    /// </summary>
    public NativeBHDataPtr op_Assign(Geo_TBHData* t)
    {
        this.Attach(t);
        return this;
    }

    public static Geo_TBHData* op_MemberSelection(NativeBHDataPtr an)
    {
        return an._ptr;
    }

    /// <summary>
    /// Lets the wrapper be used wherever a native pointer is expected. It yields null after Detach.
    /// </summary>
    public static implicit operator Geo_TBHData*(NativeBHDataPtr an)
    {
        return an._ptr;
    }

    /// <summary>
    /// Returns the pointer and clears _ptr, so ownership passes to the caller and this wrapper
    /// keeps no reference to it.
    /// </summary>
    public Geo_TBHData* Detach()
    {
        Geo_TBHData* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    #region IDisposable 成员

    protected virtual void Dispose(bool bDisposing)
    {
        // The disposing path and the finalizer path both go to FreeNative.
        this.FreeNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
namespace RalteTec.Geologic.Model.TraitModel
{
    public class BHData : IDisposable
    {

        /// <summary>
        /// Wrapper holding the native borehole record; every property reads or writes through it.
        /// </summary>
        readonly NativeBHDataPtr m_obj;
        unsafe public IntPtr Handle
        {
            get
            {
                // Raw native address, which is zero when the wrapper holds no pointer.
                return new IntPtr((Geo_TBHData*)m_obj);
            }
        }

        /// <summary>
        /// 钻孔ID
        /// </summary>
        unsafe public int nHoleID
        {
            get
            {
                // Returns -1 when there is no native record, and the setter then does nothing.
                if ((Geo_TBHData*)m_obj != null) return ((Geo_TBHData*)m_obj)->nHoleID;
                return -1;
            }
            set
            {
                if ((Geo_TBHData*)m_obj != null) ((Geo_TBHData*)m_obj)->nHoleID = value;

            }
        }

        /// <summary>
        /// 钻孔地表坐标
        /// </summary>
        unsafe public RalteTec.GeoObjects.Geometry.Dot3D d3dBBHCoord
        {
            get
            {
                // The getter builds a new Dot3D from the three native coordinates, so changing the
                // returned dot does not touch the record; assign the property to write back.
                // Without a native record it returns null.
                RalteTec.GeoObjects.Geometry.Dot3D pDot = new RalteTec.GeoObjects.Geometry.Dot3D();
                if (null != pDot && (Geo_TBHData*)m_obj != null)
                {
                    pDot.X = ((Geo_TBHData*)m_obj)->d3dBBHCoord.dx;
                    pDot.Y = ((Geo_TBHData*)m_obj)->d3dBBHCoord.dy;
                    pDot.Z = ((Geo_TBHData*)m_obj)->d3dBBHCoord.dz;
                    return pDot;
                }
                return null;
            }
            set
            {
                // A null value or a missing native record leaves the coordinates unchanged.
                if (null != value && (Geo_TBHData*)m_obj != null)
                {
                    ((Geo_TBHData*)m_obj)->d3dBBHCoord.dx = value.X;
                    ((Geo_TBHData*)m_obj)->d3dBBHCoord.dy = value.Y;
                    ((Geo_TBHData*)m_obj)->d3dBBHCoord.dz = value.Z;
                }
            }
        }

        /// <summary>
        /// 钻孔深度
        /// </summary>
        unsafe public double dDepth
        {
            get
            {
                // dDepth, sHoleType and fAvail all return 0 when there is no native record, and
                // writes are ignored then.
                if ((Geo_TBHData*)m_obj != null) return ((Geo_TBHData*)m_obj)->dDepth;
                return 0;
            }
            set
            {
                if ((Geo_TBHData*)m_obj != null) ((Geo_TBHData*)m_obj)->dDepth = value;
            }
        }

        /// <summary>
        /// 钻孔类型，预留
        /// </summary>
        unsafe public Int16 sHoleType
        {
            get
            {
                if ((Geo_TBHData*)m_obj != null) return ((Geo_TBHData*)m_obj)->sHoleType;
                return 0;
            }
            set
            {
                if ((Geo_TBHData*)m_obj != null) ((Geo_TBHData*)m_obj)->sHoleType = value;
            }
        }

        /// <summary>
        /// 可用性指标
        /// </summary>
        unsafe public float fAvail
        {
            get
            {
                if ((Geo_TBHData*)m_obj != null) return ((Geo_TBHData*)m_obj)->fAvail;
                return 0;
            }
            set
            {
                if ((Geo_TBHData*)m_obj != null) ((Geo_TBHData*)m_obj)->fAvail = value;
            }
        }

        public void ClearState()
        {
        }

        #region IDisposable 成员

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                }
                finally
                {
                    ((IDisposable)m_obj).Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
internal unsafe class NativeBHLayDataPtr : IDisposable
{
    /// <summary>
    /// Same ownership pattern as NativeBHDataPtr, for a native borehole-layer record. Every release
    /// calls Module1.cok and then Module1.delete on the pointer.
    /// </summary>
    private Geo_TBHLayData* _ptr;
    private bool _bFree;
    public NativeBHLayDataPtr()
    {
        this._ptr = null;
        this._bFree = true;
    }

    ~NativeBHLayDataPtr()
    {
        Dispose(false);
    }

    private void FreeNative()
    {
        // Nothing is freed when _bFree is false or no pointer is held. Clearing _ptr afterwards
        // makes repeat calls do nothing.
        if (this._bFree)
        {
            Geo_TBHLayData* ptr = this._ptr;
            if (null != ptr)
            {
                Module1.cok(ptr);
                Module1.delete(ptr);
                this._ptr = null;
            }
        }
    }

    public NativeBHLayDataPtr op_Assign(Geo_TBHLayData* t)
    {
        this.Attach(t);
        return this;
    }

    public static Geo_TBHLayData* op_MemberSelection(NativeBHLayDataPtr an)
    {
        return an._ptr;
    }

    public static implicit operator Geo_TBHLayData*(NativeBHLayDataPtr an)
    {
        return an._ptr;
    }

    /// <summary>
    /// With _ptr cleared, FreeNative and Dispose find null and leave the record to the caller.
    /// </summary>
    public Geo_TBHLayData* Detach()
    {
        Geo_TBHLayData* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    public void Attach(Geo_TBHLayData* t)
    {
        // Attaching a different non-null pointer first frees the old one, without checking _bFree.
        // Attaching the pointer already held does nothing, so that pointer is not freed before it
        // is stored again.
        if (null != t)
        {
            if (this._ptr != t)
            {
                Geo_TBHLayData* ptr = this._ptr;
                if (null != ptr)
                {
                    Module1.cok(ptr);
                    Module1.delete(ptr);
                }
                this._ptr = t;
            }
            return;
        }
        // A null argument clears _ptr without freeing the pointer held before.
        this._ptr = null;
    }

    #region IDisposable 成员

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    protected virtual void Dispose(bool bDisposing)
    {
        // The disposing branch repeats FreeNative's steps inline, so both branches release the
        // record the same way.
        if (bDisposing)
        {
            if (_bFree)
            {
                Geo_TBHLayData* ptr = this._ptr;
                if (null != ptr)
                {
                    Module1.cok(ptr);
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            }
        }
        else
        {
            this.FreeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
