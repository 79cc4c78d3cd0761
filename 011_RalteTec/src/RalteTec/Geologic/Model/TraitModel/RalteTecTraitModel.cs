/*
 * Wraps native borehole records, borehole-layer records, a string vector and a 2D point as managed
 * classes whose properties read and write fixed byte offsets in natively allocated memory. Each
 * internal holder class owns one native pointer. It takes the pointer through Attach, gives up
 * ownership through Detach, and releases it through Module1 calls when it is disposed or
 * finalized. Most public wrappers allocate their native block with Module1.@new in their
 * constructor and hand it straight to a holder. They check the pointer for null before each
 * access, and they release memory by having their Dispose call the holder's Dispose. String fields
 * go through Module1 conversion helpers rather than being copied byte by byte.
 */
using System;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// Exposes one native layer record as typed properties, with each value read from or written to
    /// a fixed byte offset behind m_obj. When the native pointer is null, getters return 0 or null
    /// and setters do nothing.
    /// </summary>
    public class BHLayData : IDisposable
    {
        /// <summary>
        /// Owns the native layer record; the properties reach its memory through
        /// NativeBHLayDataPtr.op_MemberSelection, and Dispose releases it through IDisposable.
        /// </summary>
        private readonly NativeBHLayDataPtr m_obj;
        /// <summary>
        /// 获取  Geo_TBHLayData* m_obj
        /// </summary>
        public unsafe IntPtr Handle { get { return new IntPtr((Geo_TBHLayData*)m_obj); } }

        /// <summary>
        /// 获取或者设置层位相关点坐标值
        /// </summary>
        public unsafe Dot3D[] d3dLayLin //层位相关点坐标值
        {
            // Stores two points as six consecutive doubles at offsets 32 to 72: the first point at
            // 32, 40 and 48 (X, Y, Z), the second at 56, 64 and 72.
            set
            {
                // A null array or one with fewer than two points is ignored and the stored points
                // stay as they were; only the first two entries of a longer array are written.
                if (value != null && value.Length >= 2)
                    if ((Geo_TBHLayData*)m_obj != null)
                    {
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 32) = value[0].X;
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 40) = value[0].Y;
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 48) = value[0].Z;
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 56) = value[1].X;
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 64) = value[1].Y;
                        *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 72) = value[1].Z;
                    }
            }
            // Builds a new two-element array on each read, so changing the returned Dot3D objects
            // does not write back to native memory; assign the property again to store changes.
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                {
                    Dot3D[] d3ds = new Dot3D[2];
                    for (int index = 0; index < 2; index++)
                    {
                        Dot3D vecDot = new Dot3D();
                        if (vecDot == null) return null;
                        // Point index i starts at byte 32 + i * 24, because each point is three
                        // 8-byte doubles; index 1 gives 56, 64 and 72, the same offsets the setter
                        // writes.
                        vecDot.X = *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 32 + index * 24);
                        vecDot.Y = *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 40 + index * 24);
                        vecDot.Z = *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 48 + index * 24);

                        d3ds[index] = vecDot;
                    }

                    return d3ds;
                }
                // A null native record yields null rather than an empty array, so callers must
                // check before indexing.
                return null;
            }
        }

        /// <summary>
        /// 获取或者设置地层面顶界深度
        /// </summary>
        public unsafe double dTopDepth
        {
            set
            {
                // The top depth sits at byte 80, right after the second point's Z value at 72, and
                // the bottom depth follows at 88.
                if ((Geo_TBHLayData*)m_obj != null)
                    *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 80) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 80);
                return 0;
            }
        }

        /// <summary>
        /// 获取或者设置地层面底界深度
        /// </summary>
        public unsafe double dBtmDepth
        {
            set
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 88) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(double*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 88);
                return 0;
            }
        }

        /// <summary>
        /// 获取或者设置天顶角
        /// </summary>
        public unsafe float fZenith
        {
            // Zenith and azimuth are 4-byte floats at offsets 180 and 184, unlike the 8-byte depth
            // fields, so they must be read and written as float.
            set
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    *(float*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 180) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(float*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 180);
                return 0;
            }
        }

        /// <summary>
        /// 获取或者设置方位角
        /// </summary>
        public unsafe float fAzimuth
        {
            set
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    *(float*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 184) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(float*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 184);
                return 0;
            }
        }

        /// <summary>
        /// 获取或者设置背景色索引号
        /// </summary>
        public unsafe int lBKClr
        {
            // Background colour index and pattern number are 4-byte ints at offsets 216 and 220.
            set
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    *(int*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 216) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(int*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 216);
                return 0;
            }
        }

        /// <summary>
        /// 获取或者设置地层花纹索引号
        /// </summary>
        public unsafe int lPatNO
        {
            set
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    *(int*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 220) = value;
            }
            get
            {
                if ((Geo_TBHLayData*)m_obj != null)
                    return *(int*)((byte*)NativeBHLayDataPtr.op_MemberSelection(m_obj) + 220);
                return 0;
            }
        }

        public void ReservedOne()
        {
        }

        /// <summary>
        /// 将与本实例相关的存储空间释放
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization is harmless here because this class has no finalizer of its
            // own.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the record, so if Dispose is never called nothing is
        /// released from this class.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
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
    }
}

/// <summary>
/// Owns a single native TBHDataField pointer. Attach replaces and releases any earlier pointer,
/// Detach hands the pointer back without releasing it, and Dispose or the finalizer passes it to
/// Module1.com and then Module1.delete.
/// </summary>
internal class BHDataFieldHolder : IDisposable
{
    /// <summary>
    /// Native block this holder releases; zero means nothing is owned.
    /// </summary>
    private unsafe TBHDataField* _ptr;
    /// <summary>
    /// Set to true in the constructor and not changed in this class, so release runs whenever _ptr
    /// is non-null.
    /// </summary>
    private bool _bFree;
    public unsafe BHDataFieldHolder()
    {
        _ptr = (TBHDataField*)0;
        _bFree = true;
    }

    /// <summary>
    /// Finalizer path; it reaches the same release sequence through ReleaseNative, so a holder that
    /// is never disposed still hands its block to Module1.
    /// </summary>
    ~BHDataFieldHolder()
    {
        Dispose(false);
    }

    /// <summary>
    /// Clears _ptr after releasing, so a later Dispose or finalizer call sees null and does not
    /// pass the same block to Module1 a second time.
    /// </summary>
    private void ReleaseNative()
    {

        unsafe
        {
            if (_bFree == true)
            {
                TBHDataField* temp;
                temp = _ptr;
                if (temp != null)
                {
                    Module1.com(temp);
                    Module1.delete(temp);
                    _ptr = (TBHDataField*)0;
                }
            }
        }
    }

    /// <summary>
    /// Assignment-style helper; it returns this so calls can be chained, and it has the same
    /// ownership rules as Attach.
    /// </summary>
    unsafe public BHDataFieldHolder op_Assign(TBHDataField* t)
    {
        unsafe
        {
            Attach(t);
            return this;
        }
    }

    /// <summary>
    /// Returns the raw pointer without taking ownership; the pointer becomes invalid once this
    /// holder releases it.
    /// </summary>
    unsafe public static TBHDataField* op_MemberSelection(BHDataFieldHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }

    unsafe public static implicit operator TBHDataField*(BHDataFieldHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }
    /// <summary>
    /// Gives up ownership: the caller receives the pointer and becomes responsible for it, because
    /// _ptr is cleared and this holder will no longer release it.
    /// </summary>
    unsafe public TBHDataField* Detach()
    {
        unsafe
        {
            TBHDataField* temp = _ptr;
            _ptr = (TBHDataField*)0;
            return temp;
        }
    }

    /// <summary>
    /// Takes ownership of t and releases any different block held before.
    /// </summary>
    unsafe public void Attach(TBHDataField* t)
    {
        unsafe
        {
            if (t != null)
            {
                TBHDataField* temp;
                temp = _ptr;
                // Attaching the pointer already held does nothing, so the block is not released
                // just before it is stored again.
                if (temp != t)
                {
                    if (temp != null)
                    {
                        Module1.com(temp);
                        Module1.delete(temp);
                    }
                    _ptr = t;
                }
            }
            else
            {
                // A null argument only clears the field; the previous block is not passed to
                // Module1 here.
                _ptr = (TBHDataField*)0;
            }
        }
    }

    /// <summary>
    /// Both branches run the same release sequence; the false branch, used by the finalizer,
    /// delegates to ReleaseNative.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                if (_bFree == true)
                {
                    TBHDataField* an;
                    an = _ptr;
                    if (an != null)
                    {
                        Module1.com(an);
                        Module1.delete(an);
                        _ptr = (TBHDataField*)0;
                    }
                }
            }
        }
        else
        {
            ReleaseNative();
        }
    }

    /// <summary>
    /// Suppresses the finalizer after explicit disposal; this is safe because _ptr has already been
    /// cleared.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// Presents a native borehole field record as string properties, each stored as a native string
    /// at a fixed offset. The offsets go 0, 28, 56 and so on up to 196 in steps of 28, so the last
    /// field ends at 224, which is the size passed to Module1.@new.
    /// </summary>
    public class BHField : IDisposable
    {
        /// <summary>
        /// Holder that owns the 224-byte native block; readonly, so the block can be replaced only
        /// through the holder's Attach.
        /// </summary>
        private readonly BHDataFieldHolder m_obj;

        public unsafe BHField()
        {
            m_obj = new BHDataFieldHolder();
            // Allocates the native record and hands ownership to the holder, so the record is
            // released when this object or its holder is disposed.
            m_obj.Attach((TBHDataField*)Module1.@new(224));
        }
        /// <summary>
        /// 获取  TBHDataField* m_obj
        /// </summary>
        public virtual unsafe IntPtr Handle { get { return new IntPtr((TBHDataField*)m_obj); } }

        /// <summary>
        /// 获取或者设置钻孔编码
        /// </summary>
        public unsafe string strHoleCode
        {
            set
            {
                // A null value is ignored, so the stored string stays unchanged; the text is
                // written by Module1.StringTostring into the native string at offset 0.
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)BHDataFieldHolder.op_MemberSelection(m_obj), value);
            }
            get
            {
                unsafe
                {
                    // Returns null, not an empty string, when there is no native record.
                    if ((TBHDataField*)m_obj == null) return null;
                    // Unlike the other getters here, the hole code is built with new string from
                    // Module1.dtw rather than through Module1.stringToString.
                    return new string(Module1.dtw((NativeStdString*)BHDataFieldHolder.op_MemberSelection(m_obj)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置钻孔横坐标
        /// </summary>
        public unsafe string strX
        {
            set
            {
                // Offset 28 is the second 28-byte string slot; each later property moves one slot
                // further.
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 28), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    // Converts the native string at offset 28 back to a managed string through
                    // Module1.stringToString; each read gives a new managed string.
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 28));
                }
            }
        }

        /// <summary>
        /// 获取或者设置钻孔纵坐标
        /// </summary>
        public unsafe string strY
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 56), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 56));
                }
            }
        }

        /// <summary>
        /// 获取或者设置地层面控制点深度
        /// </summary>
        public unsafe string strDepth
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 84), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 84));
                }
            }
        }

        /// <summary>
        /// 获取或者设置地层面控制点高度
        /// </summary>
        public unsafe string strHeight
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 112), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 112));
                }
            }
        }
        /// <summary>
        /// 获取或者设置地层面控制点类型
        /// </summary>
        public unsafe string strType
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 140), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 140));
                }
            }
        }

        /// <summary>
        /// 获取或者设置地层面控制点可用性
        /// </summary>
        public unsafe string strAvail
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 168), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 168));
                }
            }
        }

        /// <summary>
        /// 获取或者设置地层面控制点备注
        /// </summary>
        public unsafe string strRemark
        {
            set
            {
                if ((TBHDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 196), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHDataField*)m_obj == null) return null;
                    return Module1.stringToString((NativeStdString*)((byte*)BHDataFieldHolder.op_MemberSelection(m_obj) + 196));
                }
            }
        }

        public void ReservedTwo()
        {
        }

        /// <summary>
        /// 将与本实例相关的存储空间释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only explicit disposal releases the block from here; otherwise the holder's own
        /// finalizer handles it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_obj.Dispose();
                }
            }
        }
    }
}

/// <summary>
/// Same ownership pattern as BHDataFieldHolder, but for TBHLayDataField, with Module1.con called
/// before Module1.delete when releasing.
/// </summary>
internal class BHLayDataFieldHolder : IDisposable
{
    private unsafe TBHLayDataField* _ptr;
    private bool _bFree;
    public unsafe BHLayDataFieldHolder()
    {
        _ptr = (TBHLayDataField*)0;
        _bFree = true;
    }

    ~BHLayDataFieldHolder()
    {
        Dispose(false);
    }

    /// <summary>
    /// Reached only from the finalizer; clears _ptr after release so the block is not handed to
    /// Module1 twice.
    /// </summary>
    private void ReleaseNative()
    {

        unsafe
        {
            if (_bFree == true)
            {
                TBHLayDataField* temp;
                temp = _ptr;
                if (temp != null)
                {
                    // Module1.con is called before Module1.delete; keep this order when changing
                    // the release code in Attach and Dispose as well.
                    Module1.con(temp);
                    Module1.delete(temp);
                    _ptr = (TBHLayDataField*)0;
                }
            }
        }
    }

    unsafe public BHLayDataFieldHolder op_Assign(TBHLayDataField* t)
    {
        unsafe
        {
            Attach(t);
            return this;
        }
    }

    unsafe public static TBHLayDataField* op_MemberSelection(BHLayDataFieldHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }

    unsafe public static implicit operator TBHLayDataField*(BHLayDataFieldHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }
    unsafe public TBHLayDataField* Detach()
    {
        unsafe
        {
            TBHLayDataField* temp = _ptr;
            _ptr = (TBHLayDataField*)0;
            return temp;
        }
    }

    /// <summary>
    /// Same rules as the other Attach methods: re-attaching the current pointer does nothing, and
    /// null only clears _ptr.
    /// </summary>
    unsafe public void Attach(TBHLayDataField* t)
    {
        unsafe
        {
            if (t != null)
            {
                TBHLayDataField* temp;
                temp = _ptr;
                if (temp != t)
                {
                    if (temp != null)
                    {
                        Module1.con(temp);
                        Module1.delete(temp);
                    }
                    _ptr = t;
                }
            }
            else
            {
                _ptr = (TBHLayDataField*)0;
            }
        }
    }

    /// <summary>
    /// Both branches release the same way; the false branch comes from the finalizer.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                if (_bFree == true)
                {
                    TBHLayDataField* an;
                    an = _ptr;
                    if (an != null)
                    {
                        Module1.con(an);
                        Module1.delete(an);
                        _ptr = (TBHLayDataField*)0;
                    }
                }
            }
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// Presents a native borehole-layer record as ten string properties, each in a 28-byte slot
    /// from offset 0 to 252, so the last slot ends at 280, the size passed to Module1.@new. The
    /// property order does not follow the offset order; for example strLayDepth uses offset 112,
    /// while strStratCode uses 28.
    /// </summary>
    public class BHLayField : IDisposable
    {
        private readonly BHLayDataFieldHolder m_obj;

        public unsafe BHLayField()
        {
            m_obj = new BHLayDataFieldHolder();
            // Allocates the 280-byte native record and gives it to the holder, which releases it
            // on disposal.
            m_obj.Attach((TBHLayDataField*)Module1.@new(280));
        }
        /// <summary>
        /// 获取  TBHLayDataField* m_obj
        /// </summary>
        public virtual unsafe IntPtr Handle { get { return new IntPtr((TBHLayDataField*)m_obj); } }

        /// <summary>
        /// 获取或者设置钻孔编码
        /// </summary>
        public unsafe string strHoleCode
        {
            set
            {
                // Null values are ignored and the stored value is kept; otherwise the text is
                // converted into the native string at offset 0.
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)BHLayDataFieldHolder.op_MemberSelection(m_obj), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    // Every getter in this class builds its result with new string from
                    // Module1.dtw, and returns null when there is no native record.
                    return new string(Module1.dtw((NativeStdString*)BHLayDataFieldHolder.op_MemberSelection(m_obj)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层位深度
        /// </summary>
        public unsafe string strLayDepth
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 112), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    // The layer depth is read from offset 112, the fifth slot, not the second, so
                    // do not reorder the offsets to match the property order.
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 112)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层位标准层号
        /// </summary>
        public unsafe string strStratCode
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 28), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 28)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层位标准层级
        /// </summary>
        public unsafe string strStratLevel
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 56), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 56)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层位标准层名
        /// </summary>
        public unsafe string strStratName
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 84), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 84)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置天顶角
        /// </summary>
        public unsafe string strZenith
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 140), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 140)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置方位角
        /// </summary>
        public unsafe string strAzimuth
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 168), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 168)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层位描述
        /// </summary>
        public unsafe string strStratDes
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 196), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 196)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层域花纹号
        /// </summary>
        public unsafe string strPatNO
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 224), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 224)));
                }
            }
        }

        /// <summary>
        /// 获取或者设置层域的颜色
        /// </summary>
        public unsafe string strBKClr
        {
            set
            {
                if ((TBHLayDataField*)m_obj != null && value != null)
                    Module1.StringTostring((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 252), value);
            }
            get
            {
                unsafe
                {
                    if ((TBHLayDataField*)m_obj == null) return null;
                    return new string(Module1.dtw((NativeStdString*)((byte*)BHLayDataFieldHolder.op_MemberSelection(m_obj) + 252)));
                }
            }
        }

        public void ReservedThree()
        {
        }

        /// <summary>
        /// 将与本实例相关的存储空间释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_obj.Dispose();
                }
            }
        }
    }
}

/// <summary>
/// Owns a native string vector with the same Attach and Detach rules as the other holders, calling
/// Module1.FreeRecords28 before Module1.delete when releasing.
/// </summary>
internal class StringVectorHolder : IDisposable
{
    private unsafe StdStringVector* _ptr;
    private bool _bFree;
    public unsafe StringVectorHolder()
    {
        _ptr = (StdStringVector*)0;
        _bFree = true;
    }

    ~StringVectorHolder()
    {
        Dispose(false);
    }

    private void ReleaseNative()
    {

        unsafe
        {
            if (_bFree == true)
            {
                StdStringVector* temp;
                temp = _ptr;
                if (temp != null)
                {
                    // FreeRecords28 runs before delete, matching the Attach and Dispose paths;
                    // keep the three release sites the same.
                    Module1.FreeRecords28(temp);
                    Module1.delete(temp);
                    _ptr = (StdStringVector*)0;
                }
            }
        }
    }

    unsafe public StringVectorHolder op_Assign(StdStringVector* t)
    {
        unsafe
        {
            Attach(t);
            return this;
        }
    }

    unsafe public static StdStringVector* op_MemberSelection(StringVectorHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }

    unsafe public static implicit operator StdStringVector*(StringVectorHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }
    unsafe public StdStringVector* Detach()
    {
        unsafe
        {
            StdStringVector* temp = _ptr;
            _ptr = (StdStringVector*)0;
            return temp;
        }
    }

    /// <summary>
    /// Re-attaching the current vector does nothing; null only clears _ptr.
    /// </summary>
    unsafe public void Attach(StdStringVector* t)
    {
        unsafe
        {
            if (t != null)
            {
                StdStringVector* temp;
                temp = _ptr;
                if (temp != t)
                {
                    if (temp != null)
                    {
                        Module1.FreeRecords28(temp);
                        Module1.delete(temp);
                    }
                    _ptr = t;
                }
            }
            else
            {
                _ptr = (StdStringVector*)0;
            }
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                if (_bFree == true)
                {
                    StdStringVector* an;
                    an = _ptr;
                    if (an != null)
                    {
                        Module1.FreeRecords28(an);
                        Module1.delete(an);
                        _ptr = (StdStringVector*)0;
                    }
                }
            }
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace RalteTec.Geologic.Model.TraitModel
{
    public partial class vecStr : IDisposable
    {
        /// <summary>
        /// Holder owning the native 16-byte vector object created in the constructor.
        /// </summary>
        private readonly StringVectorHolder m_obj;

        public unsafe vecStr()
        {
            m_obj = new StringVectorHolder();
            // Requests 16 bytes from Module1.@new for the vector object and passes ownership to
            // the holder.
            m_obj.Attach((StdStringVector*)Module1.@new(16));
        }
        /// <summary>
        /// 获取  std_vector<std_string, std_allocator<std_string> > *m_obj
        /// </summary>
        public virtual unsafe IntPtr Handle { get { return new IntPtr((StdStringVector*)m_obj); } }

        /// <summary>
        /// Read-only indexer that forwards to GetString; it has no setter, so elements cannot be
        /// replaced through it.
        /// </summary>
        public string this[int i] { get { return GetString(i); } }

        /// <summary>
        /// 获取字符串数量
        /// </summary>
        public unsafe int GetSize()
        {
            // Counts elements from two 32-bit values stored in the vector object, without calling
            // into Module1.
            if ((StdStringVector*)m_obj != null)
            {
                UInt32 x;
                StdStringVector* pthis = StringVectorHolder.op_MemberSelection(m_obj);
                // Reads the 32-bit value at offset 4; if it is zero the vector counts as empty,
                // whatever is stored at offset 8.
                x = (UInt32)(*(int*)((byte*)pthis + 4));
                // The byte difference between the values at offsets 8 and 4 is divided by the
                // 28-byte element size; for example, 1000 at offset 4 and 1084 at offset 8 gives
                // 84 / 28 = 3.
                return (x == 0) ? 0 : (*(int*)((byte*)pthis + 8) - (int)x) / 28;
            }
            else
                return 0;
        }

        public void ReservedFour()
        {
        }

        /// <summary>
        /// 将与本实例相关的存储空间释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_obj.Dispose();
                }
            }
        }
    }
}

/// <summary>
/// Owns a plain native point block, which is released with Module1.delete alone because no Module1
/// call runs before delete for this type.
/// </summary>
internal class DDotHolder : IDisposable
{
    private unsafe D_DOT* _ptr;
    private bool _bFree;
    public unsafe DDotHolder()
    {
        _ptr = (D_DOT*)0;
        _bFree = true;
    }

    ~DDotHolder()
    {
        Dispose(false);
    }

    private void ReleaseNative()
    {

        unsafe
        {
            if (_bFree == true)
            {
                D_DOT* temp;
                temp = _ptr;
                if (temp != null)
                {
                    // Clearing _ptr after delete makes repeated release calls do nothing.
                    Module1.delete(temp);
                    _ptr = (D_DOT*)0;
                }
            }
        }
    }

    unsafe public DDotHolder op_Assign(D_DOT* t)
    {
        unsafe
        {
            Attach(t);
            return this;
        }
    }

    unsafe public static D_DOT* op_MemberSelection(DDotHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }

    unsafe public static implicit operator D_DOT*(DDotHolder an)
    {
        unsafe
        {
            return an._ptr;
        }
    }
    unsafe public D_DOT* Detach()
    {
        unsafe
        {
            D_DOT* temp = _ptr;
            _ptr = (D_DOT*)0;
            return temp;
        }
    }

    /// <summary>
    /// Same ownership rules as the other holders: re-attaching the current pointer does nothing,
    /// and null only clears _ptr.
    /// </summary>
    unsafe public void Attach(D_DOT* t)
    {
        unsafe
        {
            if (t != null)
            {
                D_DOT* temp;
                temp = _ptr;
                if (temp != t)
                {
                    if (temp != null)
                    {
                        Module1.delete(temp);
                    }
                    _ptr = t;
                }
            }
            else
            {
                _ptr = (D_DOT*)0;
            }
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            unsafe
            {
                if (_bFree == true)
                {
                    D_DOT* an;
                    an = _ptr;
                    if (an != null)
                    {
                        Module1.delete(an);
                        _ptr = (D_DOT*)0;
                    }
                }
            }
        }
        else
        {
            ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// Wraps a native point made of two doubles, x at offset 0 and y at offset 8. It adds distance,
    /// normalization and copy helpers, all built on those two fields.
    /// </summary>
    public class DDOT : IDisposable
    {
        private readonly DDotHolder m_obj;

        public unsafe DDOT()
        {
            m_obj = new DDotHolder();
            // Allocates 16 bytes, exactly two doubles, and hands them to the holder.
            m_obj.Attach((D_DOT*)Module1.@new(16));
        }
        /// <summary>
        /// 获取  D_DOT *m_obj
        /// </summary>
        public virtual unsafe IntPtr Handle { get { return new IntPtr((D_DOT*)m_obj); } }

        /// <summary>
        /// 重载 = 为第一点赋值
        /// </summary>
        /// <param name="dot1">被用来赋值的本类型的对象</param>
        public unsafe DDOT op_Assign(DDOT dot1)
        {
            // Copies x and y from dot1 into this point's own native block; the two objects keep
            // separate memory afterwards.
            unsafe
            {
                // A null source returns null and leaves this point unchanged, so a chained call on
                // the result would throw.
                if (dot1 == null) return null;
                // If the source has no native block, 0 is copied instead, so this point becomes
                // (0, 0) rather than keeping its old values.
                var dxTemp10 = (D_DOT*)dot1.m_obj != null ? *(double*)DDotHolder.op_MemberSelection(dot1.m_obj) : 0;
                if ((D_DOT*)m_obj != null) *(double*)DDotHolder.op_MemberSelection(m_obj) = dxTemp10;
                var dxTemp13 = (D_DOT*)dot1.m_obj != null ? *(double*)((byte*)DDotHolder.op_MemberSelection(dot1.m_obj) + 8) : 0;
                if ((D_DOT*)m_obj != null) *(double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8) = dxTemp13;

                return this;
            }
        }

        /// <summary>
        /// 获取或者第一点x坐标
        /// </summary>
        public unsafe double x
        {
            // Reads and writes offset 0 directly; without a native block, reads give 0 and writes
            // are dropped.
            get
            {
                if ((D_DOT*)m_obj != null)
                    return *(double*)DDotHolder.op_MemberSelection(m_obj);
                return 0;
            }
            set
            {
                if ((D_DOT*)m_obj != null)
                    *(double*)DDotHolder.op_MemberSelection(m_obj) = value;
            }
        }
        /// <summary>
        /// 获取或者第一点y坐标
        /// </summary>
        public unsafe double y
        {
            // y lives at offset 8, directly after x.
            set
            {
                if ((D_DOT*)m_obj != null)
                    *(double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8) = value;
            }
            get
            {
                if ((D_DOT*)m_obj != null)
                    return *(double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8);
                return 0;
            }
        }

        /// <summary>
        /// 从第一个点到坐标点（x0, y0）距离
        /// </summary>
        /// <param name="x0">另一个点的x坐标</param>
        /// <param name="y0">另一个点的y坐标</param>
        public unsafe double disTo(double x0, double y0)
        {
            unsafe
            {
                // A missing native block is treated as the origin, so the result is then the
                // distance of (x0, y0) from (0, 0).
                double dx = x0 - ((D_DOT*)m_obj != null ? *(double*)DDotHolder.op_MemberSelection(m_obj) : 0);
                // Squares by repeated squaring with exponent 2: bit 0 is clear, so nothing is
                // multiplied first; n becomes 1, dx is squared, then bit 0 sets result to dx
                // squared and n reaches 0.
                uint n = 2;
                double result = 1.0;
                while (true)
                {
                    if ((n & 1) != 0)
                        result *= dx;
                    n = n >> 1;
                    if (n == 0)
                        break;
                    dx *= dx;
                }

                // The same squaring loop is applied to the y difference, producing dy squared in
                // result1.
                double dy = y0 - ((D_DOT*)m_obj != null ? *(double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8) : 0);
                uint n1 = 2;
                double result1 = 1.0;
                while (true)
                {
                    if ((n1 & 1) != 0)
                        result1 *= dy;
                    n1 = n1 >> 1;
                    if (n1 == 0)
                        break;
                    dy *= dy;
                }

                // Euclidean distance: for the point (1, 2) and disTo(4, 6), dx = 3 and dy = 4, so
                // the result is sqrt(9 + 16) = 5.
                return Math.Sqrt(result1 + result);
            }
        }

        /// <summary>
        /// 获取第一点到坐标（0，0）点的距离
        /// </summary>
        public double length
        {
            get
            {
                // Distance from the origin; the sign of each coordinate does not matter because
                // both differences are squared.
                return disTo(0, 0);
            }
        }

        /// <summary>
        /// 将第一个点坐标单位化
        /// </summary>
        public unsafe void UNIT()
        {
            // Scales x and y in place by the point's length; for example (3, 4) has length 5 and
            // becomes (0.6, 0.8).
            if ((D_DOT*)m_obj != null)
            {
                double dblDistance = disTo(0, 0);
                // Points closer to the origin than 1e-10 are left unchanged, which avoids dividing
                // by a length of zero or near zero.
                if (Math.Abs(dblDistance) < 0.0000000001) return;
                D_DOT* pDot = DDotHolder.op_MemberSelection(m_obj);
                *(double*)pDot = *(double*)pDot / dblDistance;
                double* pY = (double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8);
                *pY = *pY / dblDistance;
            }
        }

        /// <summary>
        /// 重载 = 克隆一个点
        /// </summary>
        public unsafe DDOT Clone()
        {
            // Returns null when there is no native block to copy from.
            if ((D_DOT*)m_obj == null) return null;
            // The copy gets its own native block from its constructor, so disposing either point
            // does not affect the other.
            DDOT objX = new DDOT();
            if (objX != null)
            {
                // Copies x and then y into the new point, so the clone starts with the same
                // coordinates as this point.
                var dxTemp7 = *(double*)DDotHolder.op_MemberSelection(m_obj);
                if ((D_DOT*)objX.m_obj != null)
                    *(double*)DDotHolder.op_MemberSelection(objX.m_obj) = dxTemp7;
                var dxTemp13 = *(double*)((byte*)DDotHolder.op_MemberSelection(m_obj) + 8);
                if ((D_DOT*)objX.m_obj != null)
                    *(double*)((byte*)DDotHolder.op_MemberSelection(objX.m_obj) + 8) = dxTemp13;
                return objX;
            }
            else
                return null;
        }

        public void ReservedFive()
        {
        }

        /// <summary>
        /// 将与本实例相关的存储空间释放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the point's 16-byte block through the holder only when disposing; otherwise the
        /// holder's finalizer releases it.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    m_obj.Dispose();
                }
            }
        }
    }
}
