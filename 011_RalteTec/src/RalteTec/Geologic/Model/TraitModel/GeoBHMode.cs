/*
 * Drives a native CHoleModeling object, held through a HoleModelingHandle, that builds geological
 * models from boreholes. Callers set data paths, database, model name, range or region, the
 * borehole list and extra style parameters, and initialise with OnInit. OnDO or Execute runs the
 * build and returns the native result. Like GeoBHImport, each method checks the native pointer and
 * returns 0 or does nothing when it is null. Strings and region points are copied into unmanaged
 * buffers that are freed right after their native call.
 */
using System;
using RalteTec.Geologic.Model.Utility;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    ///     基于钻孔的地质模型构建类
    /// </summary>
    public class GeoBHMode : IDisposable
    {
        /// <summary>
        /// Holds the native CHoleModeling pointer that every method reads back through a cast and
        /// that Dispose releases.
        /// </summary>
        private readonly HoleModelingHandle m_obj;

        public unsafe GeoBHMode()
        {
            m_obj = new HoleModelingHandle();
            // The pointer from Module1.@new becomes the object all later calls work on.
            m_obj.Attach((CHoleModeling*)Module1.@new(4));
        }

        /// <summary>
        ///     设置钻孔数据和钻孔分层数据的路径
        /// </summary>
        public unsafe void OnSetZK_Lay(string zkPath, string zkLayPath)
        {
            if ((CHoleModeling*)m_obj != null)
            {
                // Both paths are converted before the call and both buffers are freed after it, so
                // neither outlives the native call.
                sbyte* hole = NativeInterop.ManagedString2UnmanagedStringA(zkPath);
                sbyte* lay = NativeInterop.ManagedString2UnmanagedStringA(zkLayPath);
                NativeInterop.GeoBHMode_OnSetZK_Lay((CHoleModeling*)m_obj, hole, lay);
                NativeInterop.delete_array(hole);
                NativeInterop.delete_array(lay);
            }
        }

        /// <summary>
        ///     获取范围内的钻孔编号
        /// </summary>
        public unsafe void GetModeHoleStrList(vecStr holes)
        {
            // A null holes container is ignored; otherwise it is passed by its handle.
            if ((CHoleModeling*)m_obj != null && holes != null)
                NativeInterop.GeoBHMode_GetModeHoleStrList((CHoleModeling*)m_obj, (StdStringVector*)holes.Handle.ToPointer());
        }

        /// <summary>
        ///     设置参与建模的钻孔编号
        /// </summary>
        public unsafe void SetHoleModelStr(vecStr holes)
        {
            // The chosen borehole identifiers go to the native object by handle; null is ignored.
            if ((CHoleModeling*)m_obj != null && holes != null)
                NativeInterop.GeoBHMode_SetHoleModelStr((CHoleModeling*)m_obj, (StdStringVector*)holes.Handle.ToPointer());
        }

        /// <summary>
        ///     设置模型名称
        /// </summary>
        public unsafe void OnSetModeName(string name)
        {
            if ((CHoleModeling*)m_obj != null)
            {
                // The converted name is freed as soon as the native setter returns.
                sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(name);
                NativeInterop.GeoBHMode_OnSetModeName((CHoleModeling*)m_obj, p);
                NativeInterop.delete_array(p);
            }
        }

        /// <summary>
        ///     执行建模，返回生成的模型个数
        /// </summary>
        public long OnDO()
        {
            // Delegates to Execute. The Int32 result widens to long unchanged, including the 0
            // returned when there is no native object.
            return Execute();
        }

        /// <summary>
        ///     消息回调
        /// </summary>
        public static GetMSG Getmsg;

        /// <summary>
        ///     消息回调委托
        /// </summary>
        /// <param name="per">进度</param>
        /// <param name="msg">消息</param>
        public delegate void GetMSG(int per, string msg);

        #region IDispose

        /// <summary>
        ///     指向CHoleModeling的指针
        /// </summary>
        public virtual unsafe IntPtr Handle => new IntPtr((CHoleModeling*)m_obj);

        #endregion

        /// <summary>
        ///     设置与范围的钻孔ID
        /// </summary>
        /// <param name="prect"></param>
        public unsafe void OnSetRange(Rect prect)
        {
            if ((CHoleModeling*)m_obj != null)
            {
                if (prect == null)
                {
                    // A null rectangle is forwarded as a null pointer rather than skipped.
                    NativeInterop.GeoBHMode_OnSetRange((CHoleModeling*)m_obj, (D_RECT*)null);
                }
                else
                {
                    IntPtr item = prect.Handle;
                    NativeInterop.GeoBHMode_OnSetRange((CHoleModeling*)m_obj, (D_RECT*)item.ToPointer());
                }
            }
        }

        /// <summary>
        ///     设置与范围的钻孔ID
        /// </summary>
        /// <param name="reg"></param>
        public unsafe void OnSetReg(Dots reg)
        {
            if ((CHoleModeling*)m_obj != null)
            {
                if (reg == null)
                {
                    // A null region calls the rectangle overload with a null pointer, the same
                    // call OnSetRange(null) makes.
                    NativeInterop.GeoBHMode_OnSetRange((CHoleModeling*)m_obj, (D_RECT*)null);
                }
                else
                {
                    // Each point takes two doubles, 16 bytes, so the buffer size is Count*16
                    // bytes.
                    var d_reg = (uint)reg.Count;
                    uint d_reg1;
                    // 268435455 is the largest count whose Count*16 fits a uint (268435455*16 =
                    // 4294967280); larger counts request UInt32.MaxValue instead of a wrapped
                    // size. Example: 3 points request 48 bytes.
                    if (d_reg <= 268435455)
                        d_reg1 = d_reg * 16;
                    else
                        d_reg1 = UInt32.MaxValue;

                    var regin = (D_DOT*)NativeInterop.CMalloc(d_reg1);
                    var coords = (double*)regin;
                    // Points are stored interleaved as x0, y0, x1, y1 and so on, with GetItem
                    // called once for X and once for Y.
                    for (var i = 0; i < reg.Count; i++)
                    {
                        coords[i * 2] = reg.GetItem(i).X;
                        coords[i * 2 + 1] = reg.GetItem(i).Y;
                    }

                    // The point count goes with the buffer, and the buffer is freed as soon as the
                    // call returns.
                    NativeInterop.GeoBHMode_OnSetRange((CHoleModeling*)m_obj, regin, reg.Count);
                    NativeInterop.CFree(regin);
                }
            }
        }

        /// <summary>
        ///     设置数据库，可以是文件型数据库（Access），也可以是企业级（Sde）
        /// </summary>
        /// <param name="pGDB"></param>
        public unsafe void OnSetGDB(RalteTec.GeoDataBase.DataBase pGDB)
        {
            if (((CHoleModeling*)m_obj != null) && (pGDB != null))
            {
                var item = pGDB.Handle;
                // The database goes in by its native handle; a null pGDB is ignored.
                NativeInterop.GeoBHMode_OnSetGDB((CHoleModeling*)m_obj, (CGDataBase*)item.ToPointer());
            }
        }

        /// <summary>
        ///     初始化
        /// </summary>
        public unsafe Int32 OnInit()
        {
            // 0 is returned without any native call when there is no native object.
            if ((CHoleModeling*)m_obj == null)
            {
                return 0;
            }

            return NativeInterop.GeoBHMode_OnInit((CHoleModeling*)m_obj);
        }

        /// <summary>
        ///     设置更多参数
        /// </summary>
        /// <param name="stytle"></param>
        public unsafe void OnSetMoreParam(ZKstytle stytle)
        {
            // A null style is ignored; otherwise it is passed by its handle.
            if (((CHoleModeling*)m_obj != null) && (stytle != null))
            {
                var item = stytle.Handle;
                NativeInterop.GeoBHMode_OnSetMoreParam((CHoleModeling*)m_obj, (ZKStytle*)item.ToPointer());
            }
        }

        /// <summary>
        ///     是否创建切片
        /// </summary>
        public unsafe void OnSetCreatemarker(bool b)
        {
            if ((CHoleModeling*)m_obj != null)
            {
                // Forwards the flag only when a native object exists.
                NativeInterop.GeoBHMode_OnSetCreatemarker((CHoleModeling*)m_obj, b);
            }
        }

        /// <summary>
        ///     获取创建三维体裁的ID
        /// </summary>
        public unsafe Int32 GetModeSfclsID()
        {
            if ((CHoleModeling*)m_obj != null)
            {
                // Returns the native class ID, or 0 when there is no native object.
                return NativeInterop.GeoBHMode_GetModeSfclsID((CHoleModeling*)m_obj);
            }

            return 0;
        }

        /// <summary>
        ///     获取创建三维体裁的结果
        /// </summary>
        public unsafe Int32 Execute()
        {
            if ((CHoleModeling*)m_obj == null)
            {
                return 0;
            }

            // Returns the native build result; 0 when there is no native object.
            return NativeInterop.GeoBHMode_OnDO((CHoleModeling*)m_obj);
        }

        /// <summary>
        ///     获取与处理正在运行的线程
        /// </summary>
        public bool GetProcessRunning()
        {
            return false;
        }

        /// <summary>
        ///     获取任务处理进度
        /// </summary>
        public unsafe double GetProcessRunPer()
        {
            if ((CHoleModeling*)m_obj != null)
            {
                // g_p is a static value on NativeInterop, not per instance, so every GeoBHMode
                // reads the same progress. 0 comes back when this object has no native pointer.
                return NativeInterop.g_p;
            }

            return 0;
        }

        #region 抹平非托管代码的差异

        /// <summary>
        ///     抹平托管代码与非托管代码的差异方法
        /// </summary>
        public void Placeholder()
        {
        }

        #endregion

        #region IDispose接口

        /// <summary>
        ///     处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            // Release goes through the handle's own Dispose; with b false nothing is released
            // here.
            if (b)
            {
                ((IDisposable)m_obj).Dispose();
            }
        }

        /// <summary>
        ///     用户dispose方法
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
