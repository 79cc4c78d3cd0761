/*
 * Builds a native MultiSourceStru that gathers point, line and surface results as modelling input.
 * The constructor allocates and constructs the native struct, then passes each non-null list to
 * the DotVec, LineVec and SurfVec setters. Each setter shown clears its native vector and pushes
 * the Handle of every non-null wrapper. The native vectors therefore receive the wrappers' Handle
 * addresses, not the managed objects.
 */
using System;
using System.Collections.Generic;

using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模数据源结构体
    /// </summary>
    public partial class G3DMultiSource : IDisposable
    {
        private unsafe MultiSourceStru* m_native;

        public unsafe G3DMultiSource(List<G3DDotResStru> dotVec, List<G3DLineResStru> LineVec, List<G3DSurfResStru> surfVec)
        {
            var t0 = (MultiSourceStru*)NativeInterop.New(48u);
            try
            {
                if (t0 != null)
                {
                    // The native constructor's return value becomes m_native. If allocation
                    // failed, m_native is null and every setter below does nothing.
                    m_native = NativeInterop.MultiSourceStru_MultiSourceStru(t0);
                }
                else
                {
                    m_native = null;
                }
            }

            catch
            {
                // Frees the raw block if the native constructor throws, then rethrows.
                NativeInterop.Delete(t0);
                throw;
            }

            // A null list leaves the matching native vector as the native constructor set it up.
            if (dotVec != null)
            {
                DotVec = dotVec;
            }
            if (LineVec != null)
            {
                this.LineVec = LineVec;
            }
            if (surfVec != null)
            {
                SurfVec = surfVec;
            }
        }

        #region IDispose接口

        public unsafe nint Handle => (nint)m_native;

        #endregion

        /// <summary>
        /// 填入点文件
        /// </summary>
        public unsafe List<G3DDotResStru> DotVec
        {
            set
            {
                var t0 = m_native;
                if (t0 != null && value != null)
                {
                    // Clearing first makes assignment replace rather than append: assigning [a, b]
                    // then [c] leaves one entry, c. A null list fails the check above, so existing
                    // entries stay.
                    NativeInterop.DotResStruVector_Clear((std.DotResStruVector*)t0);
                    for (var i = 0; i < value.Count; i++)
                    {
                        var t = value[i];
                        // Null entries are skipped, so [a, null, b] yields two native entries. A
                        // wrapper whose own native block is null contributes a 0 Handle.
                        if (t != null)
                        {
                            NativeInterop.DotResStruVector_PushBack((std.DotResStruVector*)m_native, (DotResStru*)t.Handle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 填入线文件
        /// </summary>
        public unsafe List<G3DLineResStru> LineVec
        {
            set
            {
                var t0 = m_native;
                if (t0 != null && value != null)
                {
                    // The line vector sits 16 bytes into the struct, after the dot vector at
                    // offset 0; the clear and the push below must use the same offset.
                    NativeInterop.LineResStruVector_Clear((std.LineResStruVector*)((byte*)t0 + 16));
                    for (var i = 0; i < value.Count; i++)
                    {
                        var t = value[i];
                        if (t != null)
                        {
                            NativeInterop.LineResStruVector_PushBack((std.LineResStruVector*)((byte*)m_native + 16), (LineResStru*)t.Handle);
                        }
                    }
                }
            }
        }

        #region IDispose接口

        /// <summary>
        /// 处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            if (b == true)
            {
                DisposePlatformResource();
            }
        }

        /// <summary>
        /// 用户dispose方法
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
