/*
 * Wraps one native borehole record that holds scalar fields at fixed offsets and an embedded array
 * of 184-byte layer records at offset 76. The layer count is recomputed on each use from two
 * address words in that array as (end − start) / 184. GetBHLayer and SetBHLayer bounds-check
 * against it and locate a layer at start + item × 184. Layers move between this record and a
 * GeoBoreHoleLayer only through a native copy via that object's Handle, and new ones are appended
 * with AddBoreHoleLayer.
 */
using System;

namespace RalteTec.Geologic.Model.ArealModel
{
    public unsafe partial class GeoCMdlBoreHole : IDisposable
    {
        /// <summary>
        /// Only the disposing path releases anything. The handle is disposed in finally, so it is
        /// released even when ReleaseNative throws.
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
        readonly BoreHoleHandle m_native;
        public IntPtr Handle
        {
            get
            {
                // Wraps the borehole record's address as an IntPtr with no null check of its own.
                return new IntPtr((CMdlBoreHole*)m_native);
            }
        }
        #region 公共函数ru

        /// <summary>
        /// 取得钻孔层面数
        /// </summary>
        /// <returns>钻孔的层面数</returns>
        public int LayerCount
        {
            get
            {
                uint m_LayerCounthelp;
                // The word at 76+4 is the start address used for indexing, and the word at 76+8 is
                // the end address, both read as 32-bit ints. A zero start gives 0. For example,
                // start 4096 and end 4648 give (4648 − 4096) / 184 = 3 layers.
                if ((CMdlBoreHole*)m_native == null)
                    return 0;
                m_LayerCounthelp = (uint)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4));
                return m_LayerCounthelp == 0 ? 0 : ((*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 8)) - (int)m_LayerCounthelp) / 184;
            }
        }

        /// <summary>
        /// 取得钻孔层面对象
        /// </summary>
        /// <param name="item">待读取的层面序号</param>
        /// <param name="m_BHLayer">GeoBoreHoleLayer类的对象</param>
        /// <returns>完成个时为1，未成功返回0</returns>
        public int GetBHLayer(int item, ref GeoBoreHoleLayer m_BHLayer)
        {
            uint m_LayerCounthelp;
            int iem_help;
            // Recomputes the count exactly as LayerCount does, so the bounds check below uses the
            // same number.
            m_LayerCounthelp = (uint)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4));
            iem_help = m_LayerCounthelp == 0 ? 0 : ((*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 8)) - (int)m_LayerCounthelp) / 184;
            // An item outside 0 to count − 1 returns 0 and copies nothing. With 3 layers, both
            // item 3 and item −1 return 0.
            if (item < 0 || item >= iem_help)
                return 0;
            CMdlBoreHoleLayer* m_help;
            // The caller's GeoBoreHoleLayer must hold a live native record. The ref parameter is
            // never reassigned; only the record it points at is written.
            m_help = (CMdlBoreHoleLayer*)m_BHLayer.Handle.ToPointer();
            // The stored layer's address is start + item × 184, computed in 32-bit int arithmetic.
            // With start 4096, item 2 lies at 4096 + 368 = 4464.
            NativeInterop.CopyBoreHoleLayer(m_help, (CMdlBoreHoleLayer*)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4) + item * 184));
            return 1;
        }

        /// <summary>
        ///将层面对象保存
        /// </summary>
        /// <param name="item">待保存的层面序号</param>
        /// <param name="m_BHLayer">GeoBoreHoleLayer类的对象</param>
        /// <returns>完成个时为1，未成功返回0</returns>
        public int SetBHLayer(int item, GeoBoreHoleLayer m_BHLayer)
        {
            uint m_LayerCounthelp;
            int iem_help;
            m_LayerCounthelp = (uint)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4));
            iem_help = m_LayerCounthelp == 0 ? 0 : ((*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 8)) - (int)m_LayerCounthelp) / 184;
            // Same bounds rule as GetBHLayer: an index outside 0 to count − 1 returns 0 and leaves
            // the array unchanged.
            if (item < 0 || item >= iem_help)
                return 0;
            CMdlBoreHoleLayer* m_help;
            m_help = (CMdlBoreHoleLayer*)m_BHLayer.Handle.ToPointer();
            // Passes the same two pointers as GetBHLayer in the opposite order, so the caller's
            // layer is the source and the stored layer at index item is the target.
            NativeInterop.CopyBoreHoleLayer((CMdlBoreHoleLayer*)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4) + item * 184), m_help);
            return 1;
        }

        /// <summary>
        /// 在层面矢量list的最后插入一个新成分（钻孔层面）
        /// </summary>
        /// <param name="BHLayer"></param>
        public void AddBHLayer(GeoBoreHoleLayer BHLayer)
        {
            // Hands AddBoreHoleLayer the embedded array at offset 76 together with the caller's
            // native layer record. Unlike RecordBoreHoleLayer, it does not test the borehole
            // record for null first.
            NativeInterop.AddBoreHoleLayer((byte*)(CMdlBoreHole*)m_native + 76, (CMdlBoreHoleLayer*)BHLayer.Handle.ToPointer());
        }

        public int LayerVectorSize()
        {
            uint m_LayerCounthelp;
            m_LayerCounthelp = (uint)(*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 4));
            int iem_help;
            // Same (end − start) / 184 result as LayerCount, returning 0 when the start word is 0.
            iem_help = m_LayerCounthelp == 0 ? 0 : ((*(int*)((byte*)(CMdlBoreHole*)m_native + 76 + 8)) - (int)m_LayerCounthelp) / 184;
            return iem_help;
        } 

        #endregion



        #region 公共属性集合
        /// <summary>
        /// 钻孔ID号
        /// </summary>
        public long lHoleID
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return -1;
                // Reads the 32-bit int at offset 0 as a long, and returns -1 without a record. The
                // setter's (int) cast keeps only the low 32 bits unless overflow checking is on.
                return *(int*)(CMdlBoreHole*)m_native;
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(int*)(CMdlBoreHole*)m_native = (int)value;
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
                if ((CMdlBoreHole*)m_native == null)
                    return null;
                return new string(NativeInterop.StdStringCStr((NativeStdString*)((byte*)(CMdlBoreHole*)m_native + 4)));

            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    sbyte* pValue = NativeInterop.ManagedString2UnmanagedStringA(value);
                    // Assigns and frees only when the conversion returns a non-null buffer.
                    // Otherwise the string at offset 4 keeps its old text.
                    if (pValue != null)
                    {
                        NativeInterop.StdStringAssign((NativeStdString*)((byte*)(CMdlBoreHole*)m_native + 4), pValue);
                        NativeInterop.FreeUnmanagedString(pValue);
                    }
                }
            }
        }
        /// <summary>
        /// X坐标
        /// </summary>
        public double dX
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return 0;
                // dX, dY, dHeight and dDepth are consecutive 8-byte doubles at 32, 40, 48 and 56,
                // right after the string at 4. Each reads 0 without a record.
                return *(double*)((byte*)(CMdlBoreHole*)m_native + 32);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHole*)m_native + 32) = (double)value;
                }
            }

        }

        /// <summary>
        ///Y坐标
        /// </summary>
        public double dY
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return 0;
                return *(double*)((byte*)(CMdlBoreHole*)m_native + 40);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHole*)m_native + 40) = (double)value;
                }
            }

        }

        /// <summary>
        /// 钻孔海拔
        /// </summary>
        public double dHeight
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return 0;
                return *(double*)((byte*)(CMdlBoreHole*)m_native + 48);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHole*)m_native + 48) = (double)value;
                }
            }

        }

        /// <summary>
        /// 钻孔深度
        /// </summary>
        public double dDepth
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return 0;
                return *(double*)((byte*)(CMdlBoreHole*)m_native + 56);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(double*)((byte*)(CMdlBoreHole*)m_native + 56) = (double)value;
                }
            }

        }

        /// <summary>
        /// 钻孔等级
        /// </summary>
        public long lHoleLevel
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return -1;
                // lHoleLevel at 64, lFlag at 68 and lHoleType at 72 are ints filling the space up
                // to the layer array at 76. All three read -1 without a record, and lHoleLevel
                // narrows long to int on set.
                return *(int*)((byte*)(CMdlBoreHole*)m_native + 64);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHole*)m_native + 64) = (int)value;
                }
            }

        }

        /// <summary>
        /// 钻孔标志
        /// </summary>
        public int lFlag
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return -1;
                return *(int*)((byte*)(CMdlBoreHole*)m_native + 68);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHole*)m_native + 68) = value;
                }
            }

        }

        /// <summary>
        /// 钻孔类型
        /// </summary>
        public int lHoleType
        {
            get
            {
                if ((CMdlBoreHole*)m_native == null)
                    return -1;
                return *(int*)((byte*)(CMdlBoreHole*)m_native + 72);
            }
            set
            {
                if ((CMdlBoreHole*)m_native != null)
                {
                    *(int*)((byte*)(CMdlBoreHole*)m_native + 72) = value;
                }
            }

        }



        #endregion

        public void RecordBoreHoleLayer(GeoBoreHoleLayer lay)
        {
            // Appends the same way as AddBHLayer, but does nothing when the borehole record is
            // null. The layer passed in must still hold a live native record.
            if ((CMdlBoreHole*)m_native != null)
                NativeInterop.AddBoreHoleLayer((byte*)(CMdlBoreHole*)m_native + 76, (CMdlBoreHoleLayer*)lay.Handle.ToPointer());
        }

    };
}
