/*
 * Wraps a natively allocated dummy borehole: a 32-byte block that holds a buffer of 16-byte
 * points, a record pointer, a pattern number and a colour. It also adds static helpers that work
 * on section feature classes. DummyBH owns the block through DummyBoreHolePointer, which frees the
 * point buffer and then the block when it is disposed or when a different block is attached.
 * BHLine, BHRcd, PatID and BHLayerColor read and write fixed byte offsets in that block.
 * MakeDummySectionLine reads BHLine from paired holes and joins their matching points into
 * two-point lines. The static methods share no state with instances and pass the native handles of
 * their arguments straight to NativeInterop.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
    public class DummyBH : IDisposable
    {
        /// <summary>
        /// Owns the native block, and being readonly the holder never changes for the life of the
        /// instance. The class has no finalizer, so the block is freed only through Dispose().
        /// </summary>
        private readonly DummyBoreHolePointer m_obj;

        /// <summary>
        /// 新建一个空的虚拟钻孔（本机对象：点缓冲区、属性记录、花纹号与颜色）
        /// </summary>
        public unsafe DummyBH()
        {
            // Attach takes ownership of the new 32-byte block. If @new returned null, m_obj stays
            // empty and each accessor falls back to its empty result (null, -1 or a skipped
            // write).
            m_obj = new DummyBoreHolePointer();
            m_obj.Attach((DummyBoreHole*)NativeInterop.@new(32u));
        }

        public unsafe System.IntPtr Handle
        {
            get
            {
                // Exposes the block still owned by m_obj; the pointer must not be used after
                // Dispose.
                return new System.IntPtr((DummyBoreHole*)this.m_obj);
            }
        }

        public unsafe Dots BHLine
        {
            get
            {
                // Gives null only when there is no block; otherwise every read builds a new Dots.
                if ((DummyBoreHole*)this.m_obj == null)
                {
                    return null;
                }
                Dots dots = new Dots();
                CaBuffer* holeDots = (CaBuffer*)DummyBoreHolePointer.op_MemberSelection(this.m_obj);
                // Bytes 4 and 8 hold the start and end of the point buffer. A zero start, or an
                // end less than 16 bytes after it, leaves dots empty. For example, start 1000 and
                // end 1064 give (64 >> 4) = 4 points.
                int first = *(int*)((byte*)holeDots + 4);
                if (first != 0 && (uint)((*(int*)((byte*)holeDots + 8) - first) >> 4) > 0u)
                {
                    IntPtr handle = dots.Handle;
                    void* line = handle.ToPointer();
                    int count = (*(int*)((byte*)holeDots + 8) - first) >> 4;
                    NativeInterop.AddBHDotsToCVarLine((CVarLine*)line, first, count, 2, false);
                }
                return dots;
            }
            // A null value or a missing block leaves the point buffer as it is.
            set
            {
                // The points of value replace the hole's dot buffer (16 bytes a point, begin at byte 4).
                if ((DummyBoreHole*)this.m_obj != null && value != null)
                    NativeInterop.SetBHDots((CaBuffer*)DummyBoreHolePointer.op_MemberSelection(this.m_obj), (CVarLine*)value.Handle.ToPointer());
            }
        }

        public unsafe Record BHRcd
        {
            get
            {
                // Byte 16 holds the native record pointer, and zero there means no record. Each
                // read wraps a new Record around the same pointer.
                if (((DummyBoreHole*)this.m_obj != null) && *((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 16)) != 0)
                {
                    return new Record(new IntPtr(*((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 16))));
                }
                return null;
            }
        }

        /// <summary>
        /// BHLayerColor sits at byte 24 and PatID at byte 20, both plain ints. Getters give -1 when
        /// there is no block, so that case can't be told apart from a stored -1, and setters are
        /// then skipped.
        /// </summary>
        public unsafe int BHLayerColor
        {
            get
            {
                if ((DummyBoreHole*)this.m_obj == null)
                {
                    return -1;
                }
                return *((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 24));
            }
            set
            {
                if ((DummyBoreHole*)this.m_obj != null)
                {
                    *((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 24)) = value;
                }
            }
        }

        public unsafe int PatID
        {
            get
            {
                if ((DummyBoreHole*)this.m_obj == null)
                {
                    return -1;
                }
                return *((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 20));
            }
            set
            {
                if ((DummyBoreHole*)this.m_obj != null)
                {
                    *((int*)((byte*)DummyBoreHolePointer.op_MemberSelection(this.m_obj) + 20)) = value;
                }
            }
        }

        /// <summary>
        /// Returns the native splitter's result, or 0 when either argument is null. sfclsSection is
        /// never reassigned, and the cast narrows oid to int, so ids outside int range lose their
        /// high bits.
        /// </summary>
        public static unsafe int SpitSectionSfclsDyDot(ref SFeatureCls sfclsSection, Dot3D dot, long oid)
        {
            if ((sfclsSection != null) && (dot != null))
            {
                IntPtr dotHandle = dot.Handle;
                IntPtr ptr8 = sfclsSection.Handle;
                return NativeInterop.SpitSectionSurfaceDyDot((CSFeatureCls*)ptr8.ToPointer(), (D_3DOT*)dotHandle.ToPointer(), (int) oid);
            }
            return 0;
        }

        /// <summary>
        /// Returns 1 after rotating a region or line class about center by radian radians, 0 for
        /// null input, and -2 for any other geometry type.
        /// </summary>
        /// <summary>
        /// 三维剖面上的点对应到二维剖面的点：dot 在剖面线 secID 上的里程为 x，高程为 y
        /// </summary>
        public static unsafe void Calc3DSectionDotToDot(SFeatureCls section3D, SFeatureCls secLine, int secID, Dot3D dot, int mode, int flag, ref Dot result)
        {
            // result keeps its old value when secLine or dot is null.
            if (secLine == null || dot == null)
                return;
            // x is the chainage of dot's plan position along line secID, and y is dot.Z. For
            // example, chainage 35.5 for a dot at height 120 gives result (35.5, 120).
            double s = NativeInterop.SecDIFLibAPI_Chainage((CSFeatureCls*)secLine.Handle.ToPointer(), secID, dot.X, dot.Y);
            result = new Dot(s, dot.Z);
        }

        /// <summary>
        /// 虚拟钻孔记录的属性结构：钻孔编码、孔口的平面坐标（横坐标、纵坐标）与孔口标高、是否穿过剖面
        /// </summary>
        public static Fields CreateBHRecord()
        {
            // Fields are appended in this order, so their positions are 0 to 4: hole code, X, Y,
            // collar elevation, IsCross.
            Fields fields = new Fields();
            fields.AppendField(new Field { FieldName = "钻孔编码", FieldType = FieldType.String, FieldLength = 64 });
            fields.AppendField(new Field { FieldName = "横坐标", FieldType = FieldType.Double, FieldLength = 20 });
            fields.AppendField(new Field { FieldName = "纵坐标", FieldType = FieldType.Double, FieldLength = 20 });
            fields.AppendField(new Field { FieldName = "孔口标高", FieldType = FieldType.Double, FieldLength = 20 });
            fields.AppendField(new Field { FieldName = "IsCross", FieldType = FieldType.Boolean, FieldLength = 1 });
            return fields;
        }

        /// <summary>
        /// 由左右两组虚拟钻孔的孔线生成剖面线（两组钻孔对应层面点相连），返回生成的线数
        /// </summary>
        public static unsafe int MakeDummySectionLine(ref SFeatureCls lineCls, DummyBH[] left, int leftNum, DummyBH[] right, int rightNum, short type)
        {
            if (lineCls == null || left == null || right == null)
                return 0;
            int n = 0;
            // Pairs left[i] with right[i] only while i is below both counts and both array
            // lengths, so any extra holes on either side are ignored.
            for (int i = 0; i < leftNum && i < rightNum && i < left.Length && i < right.Length; i++)
            {
                Dots a = left[i] != null ? left[i].BHLine : null, b = right[i] != null ? right[i].BHLine : null;
                // A pair where either hole is null or has no points adds no lines.
                if (a == null || b == null || a.Count == 0 || b.Count == 0)
                    continue;
                // Joins point k of the left hole to point k of the right. With 3 left points and 4
                // right points, 3 lines are added and the last right point is left out.
                for (int k = 0; k < a.Count && k < b.Count; k++)
                {
                    GeoVarLine line = new GeoVarLine();
                    line.Append(a.GetItem(k));
                    line.Append(b.GetItem(k));
                    // Each line takes the left hole's record as its attributes, and that record
                    // may be null; n counts Append calls.
                    lineCls.Append(line, left[i].BHRcd, null);
                    n++;
                }
            }
            return n;
        }

        /// <summary>
        /// 剖面中位于多边形范围内（与之相交）的钻孔（要素）ID，返回个数
        /// </summary>
        public static int GetInPolygonOIDs(SFeatureCls sfclsSection, GeoPolygon polygon, ref System.Collections.Generic.List<long> oids)
        {
            // oids is created when null, even if the method then returns 0. An existing list is
            // appended to, not cleared, so the result includes earlier entries: a list holding 2
            // ids plus 3 hits returns 5.
            if (oids == null)
                oids = new System.Collections.Generic.List<long>();
            if (sfclsSection == null || polygon == null)
                return 0;
            RecordSet set = sfclsSection.SelectAllFeature();
            // Walks every feature; a null set or a failed MoveFirst yields no hits.
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
            {
                IGeometry geometry = set.Geometry;
                // Features without geometry are skipped.
                if (geometry != null && polygon.Intersects(geometry))
                    oids.Add(set.CurrentID);
            }
            return oids.Count;
        }

        public static unsafe int RotateSfcls(ref SFeatureCls sfcls, Dot center, double radian)
        {
            IntPtr ptr4;
            IntPtr ptr2;
            SFeatureCls cls = sfcls;
            if ((cls == null) || (center == null))
            {
                return 0;
            }
            // Region classes are checked first, then line classes; any other geometry type falls
            // through to -2.
            if (cls.GeomType == GeomType.Reg)
            {
                ptr4 = sfcls.Handle;
                ptr2 = center.Handle;
                // center is read from its handle and passed to the native call by value as a
                // D_DOT.
                NativeInterop.SecDIFLibAPI_RegFclsRotat(*(D_DOT*)ptr2.ToPointer(), (CSFeatureCls*)ptr4.ToPointer(), radian);
                return 1;
            }
            if (sfcls.GeomType == GeomType.Lin)
            {
                ptr2 = sfcls.Handle;
                ptr4 = center.Handle;
                NativeInterop.SecDIFLibAPI_LineFclsRotat(*(D_DOT*)ptr4.ToPointer(), (CSFeatureCls*)ptr2.ToPointer(), radian);
                return 1;
            }
            return -2;
        }

        /// <summary>
        /// Only the disposing path releases the holder, so Dispose(false) leaves the block in
        /// place.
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

/// <summary>
/// Holds one native DummyBoreHole and owns it: the block is freed on Release, and also when Attach
/// replaces it with a different pointer. Detach hands the block back without freeing it.
/// </summary>
internal class DummyBoreHolePointer : IDisposable
{
    private unsafe DummyBoreHole* _ptr;
    /// <summary>
    /// Set true by the constructor and never changed in this class, so Release always frees a held
    /// block.
    /// </summary>
    private bool _bFree;

    public unsafe DummyBoreHolePointer()
    {
        this._ptr = null;
        this._bFree = true;
    }

    /// <summary>
    /// Deletes the point buffer whose start sits at byte 4, zeroes bytes 4, 8 and 12 so no buffer
    /// pointers remain, then deletes the block itself.
    /// </summary>
    private static unsafe void FreeBoreHole(DummyBoreHole* obj)
    {
        int* dots = (int*)((byte*)obj + 4);
        uint dotsBuffer = (uint)(*dots);
        if (dotsBuffer != 0u)
        {
            NativeInterop.delete((void*)dotsBuffer);
        }
        *dots = 0;
        *(int*)((byte*)obj + 8) = 0;
        *(int*)((byte*)obj + 12) = 0;
        NativeInterop.delete(obj);
    }

    private unsafe void Release()
    {
        if (this._bFree)
        {
            DummyBoreHole* obj = this._ptr;
            if (obj != null)
            {
                FreeBoreHole(obj);
                // Clearing _ptr makes a second Dispose do nothing.
                this._ptr = null;
            }
        }
    }

    public unsafe DummyBoreHolePointer op_Assign(DummyBoreHole* t)
    {
        this.Attach(t);
        return this;
    }

    /// <summary>
    /// Returns the raw pointer without passing ownership; the holder still frees it.
    /// </summary>
    public static unsafe DummyBoreHole* op_MemberSelection(DummyBoreHolePointer an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator DummyBoreHole*(DummyBoreHolePointer an)
    {
        return an._ptr;
    }

    /// <summary>
    /// After Detach, freeing the block is up to the caller.
    /// </summary>
    public unsafe DummyBoreHole* Detach()
    {
        DummyBoreHole* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    /// <summary>
    /// Attaching the same pointer again does nothing, and a different non-null pointer frees the
    /// current block first. A null pointer clears _ptr without freeing the old block.
    /// </summary>
    public unsafe void Attach(DummyBoreHole* t)
    {
        if (t != null)
        {
            DummyBoreHole* ptr = this._ptr;
            if (ptr != t)
            {
                if (ptr != null)
                {
                    FreeBoreHole(ptr);
                }
                this._ptr = t;
            }
        }
        else
        {
            this._ptr = null;
        }
    }

    /// <summary>
    /// Releases whether or not disposing is true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        this.Release();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
