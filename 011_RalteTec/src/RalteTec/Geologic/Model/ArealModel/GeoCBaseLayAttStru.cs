/*
 * Wraps one native layer-attribute record and maps each property to a fixed byte offset in it.
 * With a null record, int getters return -1, short, byte and float getters return 0, and string
 * getters return null, while every setter does nothing. String setters convert the managed value
 * to an unmanaged buffer. Only when that buffer is non-null do they assign it to the embedded
 * native string and free it. Dispose destroys and deletes the record and then disposes the handle.
 */
using System;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// String fields start at 4, 32, 60, 108 and 136, each 28 bytes before the next field. Numeric
    /// fields fill the gaps: shorts at 88 and 90, an int at 92, a byte at 96, floats at 100 and
    /// 104, and ints at 164 and 168.
    /// </summary>
    public unsafe class GeoCBaseLayAttStru : IDisposable
    {
        /// <summary>
        /// Calls DestroyLayAttribute and then Delete on the same pointer, skipping both when there
        /// is no record. It always finishes by attaching null to the handle.
        /// </summary>
        private void ReleaseNative()
        {
            CBaseLayAttStru* pAttribute = (CBaseLayAttStru*)m_native;
            if (pAttribute != null)
            {
                NativeInterop.DestroyLayAttribute(pAttribute);
                NativeInterop.Delete(pAttribute);
            }
            m_native.Attach(null);
        }
        /// <summary>
        /// Dispose(false) releases nothing. The handle's own Dispose sits in finally so that it
        /// runs even if the native teardown throws.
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
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        readonly LayAttributeHandle m_native;
        public IntPtr Handle
        {
            get
            {
                return new IntPtr((CBaseLayAttStru*)m_native);
            }
        }

        #region 公共属性集合
        /// <summary>
        /// 版本号
        /// </summary>
        public long lVerNo
        {
            // Reads the 32-bit int at offset 0 as a long. The setter's (int) cast keeps only the
            // low 32 bits unless overflow checking is on, so 4294967296 would store 0.
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return -1;
                return *(int*)(CBaseLayAttStru*)m_native;
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(int*)(CBaseLayAttStru*)m_native = (int)value;
                }
            }

        }

        /// <summary>
        /// 地层码代号
        /// </summary>
        public int lLayerCodeID
        {
            // Like lcolor and lPatNo, this returns -1 for a missing record. From these values
            // alone, a caller cannot tell a missing record from a stored -1.
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return -1;
                return *(int*)((byte*)(CBaseLayAttStru*)m_native + 92);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(int*)((byte*)(CBaseLayAttStru*)m_native + 92) = value;
                }
            }

        }

        /// <summary>
        /// 地层地质抽象图色
        /// </summary>
        public int lcolor
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return -1;
                // The int at 164 follows the 28-byte string at 136 directly, and lPatNo follows it
                // at 168.
                return *(int*)((byte*)(CBaseLayAttStru*)m_native + 164);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(int*)((byte*)(CBaseLayAttStru*)m_native + 164) = value;
                }
            }

        }

        /// <summary>
        ///地质纹理图号
        /// </summary>
        public int lPatNo
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return -1;
                return *(int*)((byte*)(CBaseLayAttStru*)m_native + 168);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(int*)((byte*)(CBaseLayAttStru*)m_native + 168) = value;
                }
            }

        }

        /// <summary>
        /// 地层码
        /// </summary>
        public string szLevelCode
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return null;
                // Builds a fresh managed string on each read from the C-string of the native
                // string at offset 4.
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 4)));

            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    // If ManagedString2UnmanagedStringA returns null, no assignment happens and
                    // the native field keeps its previous text. Otherwise the buffer is assigned
                    // and freed within this setter, so it never outlives the call.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 4), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// 地层名
        /// </summary>
        public string m_szLayName
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return null;
                // Same read pattern as szLevelCode, applied to the native string at offset 32.
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 32)));

            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    // Same conditional assign-and-free as szLevelCode, applied to offset 32.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 32), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// 地层代号
        /// </summary>
        public string szLayCode
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return null;
                // The native string at 60 ends at 88, where the two shorts begin.
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 60)));

            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    // Same conditional assign-and-free, applied to offset 60.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 60), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// 彩色图文件名
        /// </summary>
        public string strClrMat
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return null;
                // The native string at 108 begins right after the float at 104.
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 108)));

            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    // Same conditional assign-and-free, applied to offset 108.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 108), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// 纹理图文件名(用于绘制剖面)
        /// </summary>
        public string strTexMat
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return null;
                // The native string at 136 ends at 164, where lcolor begins.
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 136)));

            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    // Same conditional assign-and-free, applied to offset 136.
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CBaseLayAttStru*)m_native + 136), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }

        /// <summary>
        /// 面状地层类型
        /// </summary>
        public short layType
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return 0;
                // layType at 88 and nLevel at 90 are 16-bit values packed into the 4 bytes before
                // lLayerCodeID at 92. Writing one does not touch the other.
                return *(short*)((byte*)(CBaseLayAttStru*)m_native + 88);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(short*)((byte*)(CBaseLayAttStru*)m_native + 88) = value;
                }
            }

        }

        /// <summary>
        /// 地层级别
        /// </summary>
        public short nLevel
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return 0;
                return *(short*)((byte*)(CBaseLayAttStru*)m_native + 90);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(short*)((byte*)(CBaseLayAttStru*)m_native + 90) = value;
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
                if ((CBaseLayAttStru*)m_native == null)
                    return 0;
                // One signed byte at 96, stored raw. No property touches bytes 97 to 99, and
                // fMinDepth begins at 100.
                return *(sbyte*)((byte*)(CBaseLayAttStru*)m_native + 96);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(sbyte*)((byte*)(CBaseLayAttStru*)m_native + 96) = value;
                }
            }

        }

        /// <summary>
        /// 地层厚度最小值
        /// </summary>
        public float fMinDepth
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return 0;
                // The floats at 100 and 104 are stored exactly as given, with no check that the
                // minimum stays below the maximum. A missing record reads as 0 here rather than
                // -1.
                return *(float*)((byte*)(CBaseLayAttStru*)m_native + 100);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(float*)((byte*)(CBaseLayAttStru*)m_native + 100) = (float)value;
                }
            }

        }

        /// <summary>
        /// 地层厚度最大值
        /// </summary>
        public float fMaxDepth
        {
            get
            {
                if ((CBaseLayAttStru*)m_native == null)
                    return 0;
                // The float at 104 ends at 108, where strClrMat begins.
                return *(float*)((byte*)(CBaseLayAttStru*)m_native + 104);
            }
            set
            {
                if ((CBaseLayAttStru*)m_native != null)
                {
                    *(float*)((byte*)(CBaseLayAttStru*)m_native + 104) = (float)value;
                }
            }

        }
        #endregion
    };
}
