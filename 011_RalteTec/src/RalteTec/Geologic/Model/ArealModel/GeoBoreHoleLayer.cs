/*
 * Wraps one native borehole-layer record and exposes its fields as properties that read and write
 * fixed byte offsets from the record's start. Each accessor turns the handle into a record pointer
 * first. When that pointer is null, getters return 0 (null for strings) and setters do nothing.
 * String properties build a managed string from the embedded native string's C-string pointer, and
 * setters pass a converted unmanaged buffer to StdStringAssign. GeoCMdlBoreHole copies layers in
 * and out of its own array through this object's Handle.
 */
using System;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// The string fields start at offsets 4, 36, 64, 92 and 136, and each is followed 28 bytes
    /// later by the next field. The last field read, lPatNo, starts at 176. GeoCMdlBoreHole indexes
    /// its layer array with a 184-byte stride, so these offsets and that stride describe the same
    /// record and must change together.
    /// </summary>
    public unsafe class GeoBoreHoleLayer : IDisposable
    {
        /// <summary>
        /// Tears the native record down in two calls on the same pointer, DestroyBoreHoleLayer and
        /// then Delete. Both are skipped when the handle holds no record. In either case it ends by
        /// attaching null to the handle.
        /// </summary>
        private void ReleaseNative()
        {
            CMdlBoreHoleLayer* pLayer = (CMdlBoreHoleLayer*)m_native;
            if (pLayer != null)
            {
                NativeInterop.DestroyBoreHoleLayer(pLayer);
                NativeInterop.Delete(pLayer);
            }
            m_native.Attach(null);
        }
        /// <summary>
        /// Only the disposing path does any work, and this class declares no finalizer, so a false
        /// argument releases nothing. The finally block disposes the handle object even when
        /// ReleaseNative throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
        }
        public void Dispose()
        {
            // The native record is released first, and then finalization is suppressed for this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        readonly BoreHoleLayerHandle m_native;
        public IntPtr Handle
        {
            get
            {
                // Wraps the record address without a null check of its own. GeoCBoreHole's copy
                // and add calls dereference it, so the layer must not have been disposed while it
                // is used there.
                return new IntPtr((CMdlBoreHoleLayer*)m_native);
            }
        }

        #region 公共属性集合
        /// <summary>
        /// 钻孔ID号
        /// </summary>
        public long lHoleID
        {
            // The property is typed long, but the storage at offset 0 is a 32-bit int. Reads widen
            // it, while the setter's (int) cast keeps only the low 32 bits unless overflow
            // checking is enabled. For example, setting 4294967297 stores 1.
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                return *(int*)(CMdlBoreHoleLayer*)m_native;
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(int*)(CMdlBoreHoleLayer*)m_native = (int)value;
                }
            }

        }

        /// <summary>
        /// 钻孔编码
        /// </summary>
        public string strCode
        {
            get
            {

                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // Reads the embedded string at offset 4 up to its terminating zero into a new
                    // managed string on every call. The result is a snapshot, so later native
                    // writes do not change a string already returned.
                    return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 4)));
                }
                else
                    return null;

            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // The unmanaged buffer belongs to this setter. It is freed after
                    // StdStringAssign has used it, and the free is skipped only when the
                    // conversion returned null. The assign call is made in both cases.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 4), pValue);
                    if (pValue != null)
                        NativeInterop.FreeUnmanagedString(pValue);
                }
            }
        }

        /// <summary>
        /// 地层ID号
        /// </summary>
        public long lStdStratID
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // This is also a long property over a 32-bit int, at offset 32 directly after the
                // string at 4, so the setter narrows just as lHoleID does.
                return *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 32);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 32) = (int)value;
                }
            }

        }

        /// <summary>
        /// 地层名字
        /// </summary>
        public string strStratName
        {
            get
            {

                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // Same read-into-new-string pattern as strCode, on the native string at offset
                    // 36.
                    return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 36)));
                }
                else
                    return null;

            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 36), pValue);
                    if (pValue != null)
                        NativeInterop.FreeUnmanagedString(pValue);
                }
            }
        }

        /// <summary>
        /// 地层代码
        /// </summary>
        public string strStratCode
        {
            get
            {

                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // The native string at 64 sits between the strings at 36 and 92, each 28 bytes
                    // apart.
                    return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 64)));
                }
                else
                    return null;

            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 64), pValue);
                    if (pValue != null)
                        NativeInterop.FreeUnmanagedString(pValue);
                }
            }
        }

        /// <summary>
        /// 地层层位
        /// </summary>
        public string strStratLevel
        {
            get
            {

                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // The string at 92 is the last one before the two depth doubles at 120 and
                    // 128.
                    return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 92)));
                }
                else
                    return null;

            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 92), pValue);
                    if (pValue != null)
                        NativeInterop.FreeUnmanagedString(pValue);
                }
            }
        }

        /// <summary>
        /// 地层描述
        /// </summary>
        public string strStratDesc
        {
            get
            {

                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // The string at 136 lies after both depth doubles, so the memory order differs
                    // from the order the properties are declared in here.
                    return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 136)));
                }
                else
                    return null;

            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    // Same conversion, assign and conditional free as the other string setters,
                    // targeting offset 136.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHoleLayer*)m_native + 136), pValue);
                    if (pValue != null)
                        NativeInterop.FreeUnmanagedString(pValue);
                }
            }
        }

        /// <summary>
        /// 钻孔顶部深度
        /// </summary>
        public double dTopDepth
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // The 8-byte double at 120 comes right after the string at 92. Values are stored
                // exactly as given, with no check against dBtmDepth.
                return *(double*)((byte*)(CMdlBoreHoleLayer*)m_native + 120);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHoleLayer*)m_native + 120) = (double)value;
                }
            }

        }

        /// <summary>
        /// 钻孔底部深度
        /// </summary>
        public double dBtmDepth
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // The double at 128 ends at 136, where strStratDesc begins. A missing record reads
                // as 0 here, the same as dTopDepth.
                return *(double*)((byte*)(CMdlBoreHoleLayer*)m_native + 128);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHoleLayer*)m_native + 128) = (double)value;
                }
            }

        }

        /// <summary>
        /// 地层ID号
        /// </summary>
        public int lLayerCodeID
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // This is a plain int at offset 164, unlike lHoleID and lStdStratID, so the setter
                // stores the full value without narrowing.
                return *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 164);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 164) = value;
                }
            }

        }

        /// <summary>
        /// 地层颜色
        /// </summary>
        public int lColor
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // The int at 172 follows bUsed at 168. None of these properties reads or writes
                // bytes 169 to 171.
                return *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 172);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 172) = value;
                }
            }

        }

        /// <summary>
        /// 地层纹理
        /// </summary>
        public int lPatNo
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // The int at 176 is the last field any property touches. It ends at 180, inside
                // the 184-byte stride that GeoCMdlBoreHole uses.
                return *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 176);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHoleLayer*)m_native + 176) = value;
                }
            }

        }

        /// <summary>
        /// 判断
        /// </summary>
        public sbyte bUsed
        {
            get
            {
                if ((CMdlBoreHoleLayer*)m_native == null)
                    return 0;
                // This is a single signed byte at offset 168, read and written as a raw value with
                // no mapping to bool. Any nonzero value is kept as given.
                return *(sbyte*)((byte*)(CMdlBoreHoleLayer*)m_native + 168);
            }
            set
            {
                if ((CMdlBoreHoleLayer*)m_native != null)
                {
                    *(sbyte*)((byte*)(CMdlBoreHoleLayer*)m_native + 168) = value;
                }
            }

        }
        #endregion

    };
}
