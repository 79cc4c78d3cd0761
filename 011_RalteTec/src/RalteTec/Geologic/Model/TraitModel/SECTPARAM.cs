/*
 * Exposes a native section-parameter struct, Geo_SECTFRAMEDATA, held by a SectFrameDataHandle, as
 * typed properties. Every property goes through the Data pointer, which converts the handle with
 * an explicit cast, so reads and writes act directly on that struct. When the pointer is null,
 * setters drop the value and getters return fixed defaults instead of throwing. The two filter
 * properties are write-only and hand a vecStr's native handle to Module1.AssignFromVector28
 * together with the address of the struct field. Dispose disposes the handle.
 */
using System;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// 剖面参数
    /// </summary>
    public unsafe class SECTPARAM : IDisposable
    {
        #region 定义变量

        private readonly SectFrameDataHandle m_obj;

        /// <summary>
        /// 结构体指针
        /// </summary>
        private Geo_SECTFRAMEDATA* Data
        {
            get
            {
                // The cast runs on every access, so each property sees the handle's current
                // pointer rather than one cached when the object was built.
                return (Geo_SECTFRAMEDATA*)m_obj;
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取内存句柄
        /// </summary>
        public virtual IntPtr Handle
        {
            get
            {
                // A null Data gives IntPtr.Zero, so callers passing Handle on to native code
                // receive zero when there is no struct.
                return new IntPtr(Data);
            }
        }

        /// <summary>
        /// X比例
        /// </summary>
        public int nXScale
        {
            set
            {
                if (Data != null)
                {
                    (*Data).nXScale = value;
                }
            }
            get
            {
                // Without a struct the X scale reads as 1000 and the setter ignores the value, so
                // reading right after setting can return 1000 instead of the value written.
                return Data != null ? (*Data).nXScale : 1000;
            }
        }

        /// <summary>
        /// Y比例
        /// </summary>
        public int nYScale
        {
            set
            {
                if (Data != null)
                {
                    (*Data).nYScale = value;
                }
            }
            get
            {
                // The Y default is 500 against 1000 for X, so with no struct the two scales read
                // as a 2:1 ratio.
                return Data != null ? (*Data).nYScale : 500;
            }
        }

        /// <summary>
        /// 生成方式
        /// </summary>
        public short createMode
        {
            set
            {
                if (Data != null)
                {
                    (*Data).createMode = value;
                }
            }
            get
            {
                return Data != null ? (*Data).createMode : (short)0;
            }
        }

        /// <summary>
        /// 注册方式
        /// </summary>
        public short regMode
        {
            set
            {
                if (Data != null)
                {
                    (*Data).regMode = value;
                }
            }
            get
            {
                return Data != null ? (*Data).regMode : (short)0;
            }
        }

        /// <summary>
        /// 底部水平线划线等级
        /// </summary>
        public short BottomLineLevel
        {
            set
            {
                if (Data != null)
                {
                    (*Data).BottomLineLevel = value;
                }
            }
            get
            {
                // The bottom-line level defaults to 1, while the other short fields default to 0.
                return Data != null ? (*Data).BottomLineLevel : (short) 1;
            }
        }

        /// <summary>
        /// 是否垂直绘制
        /// </summary>
        public bool IsDrawVertical
        {
            set
            {
                if (Data != null)
                {
                    (*Data).bDrawVertical = value;
                }
            }
            get
            {
                // The && short-circuits, so a missing struct reads as false without dereferencing
                // the pointer; the other bool properties work the same way.
                return Data != null && (*Data).bDrawVertical;
            }
        }

        /// <summary>
        /// 裁绘位置投影方式
        /// </summary>
        public short APosProjectMode
        {
            set
            {
                if (Data != null)
                {
                    (*Data).APosProjectMode = value;
                }
            }
            get
            {
                return Data != null ? (*Data).APosProjectMode : (short)0;
            }
        }

        /// <summary>
        /// 是否生成中心线
        /// </summary>
        public short CreateMidAxis
        {
            set
            {
                if (Data != null)
                {
                    (*Data).CreateMidAxis = value;
                }
            }
            get
            {
                return Data != null ? (*Data).CreateMidAxis : (short)0;
            }
        }

        /// <summary>
        /// 倾角值类型 0：原始顺时针角度值[0～360] 1：原始逆时针值[-90～90] 2：转换顺时针[-90～90]
        /// </summary>
        public short DipAngType
        {
            set
            {
                if (Data != null)
                {
                    (*Data).DipAngType = value;
                }
            }
            get
            {
                // Only the code is stored; the three meanings in the summary are not checked, so
                // any short value, such as 7, is written and read back as is.
                return Data != null ? (*Data).DipAngType : (short)0;
            }
        }

        /// <summary>
        /// 是否生成调查站线和点文件
        /// </summary>
        public bool IsCreateLocalFile
        {
            set
            {
                if (Data != null)
                {
                    (*Data).bCreateLocalFile = value;
                }
            }
            get
            {
                return Data != null && (*Data).bCreateLocalFile;
            }
        }

       /// <summary>
       /// 平面投影点是否为起始端点投影
       /// </summary>
        public bool ISPMTo3DPM
        {
            set
            {
                if (Data != null)
                {
                    (*Data).bPMTo3DPM = value;
                }
            }
            get
            {
                return Data != null && (*Data).bPMTo3DPM;
            }
        }

        /// <summary>
        /// 节理个数分辨率
        /// </summary>
        public double Epsilon
        {
            set
            {
                if (Data != null)
                {
                    (*Data).esp = value;
                }
            }
            get
            {
                // The resolution is kept in the struct field esp and defaults to 0.00001 when
                // there is no struct.
                return Data != null ? (*Data).esp : 0.00001;
            }
        }

        /// <summary>
        /// 底部水平线高程
        /// </summary>
        public double BtmAltiude
        {
            set
            {
                if (Data != null)
                {
                    (*Data).d_BtmAltiude = value;
                }
            }
            get
            {
                // Maps to d_BtmAltiude in the struct and reads as 0 when there is no struct.
                return Data != null ? (*Data).d_BtmAltiude : 0;
            }
        }

        /// <summary>
        /// 离散点样式地物点的比例尺
        /// </summary>
        public double diScaleDist
        {
            set
            {
                if (Data != null)
                {
                    (*Data).diScaleDist = value;
                }
            }
            get
            {
                // Reads as 100.0 when there is no struct.
                return Data != null ? (*Data).diScaleDist : 100.0;
            }
        }

        /// <summary>
        /// 线路要素类id
        /// </summary>
        public int FclsRoutingID
        {
            set
            {
                if (Data != null)
                {
                    (*Data).FclsRoutingID = value;
                }
            }
            get
            {
                // This and the other feature class ids below all read as 0 when there is no
                // struct.
                return Data != null ? (*Data).FclsRoutingID : 0;
            }
        }

        /// <summary>
        /// 边界点要素类id
        /// </summary>
        public int FclsBoundaryID
        {
            set
            {
                if (Data != null)
                {
                    (*Data).FclsBoundaryID = value;
                }
            }
            get
            {
                return Data != null ? (*Data).FclsBoundaryID : 0;
            }
        }

        /// <summary>
        /// 产状要素类id
        /// </summary>
        public int FclsAttitudeID
        {
            set
            {
                if (Data != null)
                {
                    (*Data).FclsAttitudeID = value;
                }
            }
            get
            {
                return Data != null ? (*Data).FclsAttitudeID : 0;
            }
        }

        /// <summary>
        /// 地质点要素类id
        /// </summary>
        public int FclsGpointID
        {
            set
            {
                if (Data != null)
                {
                    (*Data).FclsGpointID = value;
                }
            }
            get
            {
                return Data != null ? (*Data).FclsGpointID : 0;
            }
        }

        /// <summary>
        /// 要素类ID
        /// </summary>
        public int FclsGeowpID
        {
            set
            {
                if (Data != null)
                {
                    (*Data).FclsGeowpID = value;
                }
            }
            get
            {
                return Data != null ? (*Data).FclsGeowpID : 0;
            }
        }

        /// <summary>
        /// 可见属性过滤表
        /// </summary>
        public vecStr m_FilterAtt
        {
            set
            {
                // A null vecStr is ignored just like a missing struct, so passing null leaves the
                // current filter in place.
                if (Data != null && value != null)
                {
                    IntPtr temp = value.Handle;
                    // The vector's Handle is reinterpreted as a StdStringVector pointer and
                    // passed, with the address of the m_FilterAtt field inside the struct, to
                    // Module1.AssignFromVector28.
                    Module1.AssignFromVector28(&((*Data).m_FilterAtt), (StdStringVector*)temp.ToPointer());
                }
            }
        }

        /// <summary>
        /// 可见边界编码过滤表
        /// </summary>
        public vecStr m_FilterBd
        {
            set
            {
                if (Data != null && value != null)
                {
                    IntPtr temp = value.Handle;
                    // Same pattern as m_FilterAtt, aimed at the struct's m_FilterBd field.
                    Module1.AssignFromVector28(&((*Data).m_FilterBd), (StdStringVector*)temp.ToPointer());
                }
            }
        }

        /// <summary>
        /// 尺线的属性信息
        /// </summary>
        public LinInfo m_tLinInfRuler
        {
            get
            {
                // Each read builds a new LinInfo with its default constructor when the struct
                // exists and returns null otherwise; no field of the struct is read.
                return Data != null ? new LinInfo() : null;
            }
        }

        #endregion

        #region 方法

        public void Noop()
        {
        }


        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="disposing">IDispose释放标志</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The handle is disposed in a finally block, so its Dispose runs even if the code in
            // the try block throws.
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

        /// <summary>
        /// 释放内存
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) disposes the handle, and GC.SuppressFinalize then tells the runtime
            // not to finalize this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
