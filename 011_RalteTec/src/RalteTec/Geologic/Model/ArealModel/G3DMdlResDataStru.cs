/*
 * Owns a native MdlResDataStru whose first three int-sized slots hold the addresses of separately
 * allocated vectors of dot, line and surface results. Disposal destroys and frees each vector that
 * is present, clears the slots and then deletes the struct. Handle exposes the struct's address
 * until then.
 */
using System;

using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模的三维模型结果数据结构
    /// </summary>
    public class G3DMdlResDataStru : IDisposable
    {
        private unsafe MdlResDataStru* m_native;

        private unsafe void DisposePlatformResource()
        {
            unsafe
            {
                var t0 = m_native;
                if (t0 != null)
                {
                    // Slots 0, 1 and 2 are read as the addresses of the dot, line and surface
                    // vectors. Each is checked on its own, so a zero slot only skips that vector.
                    var vecs = (int*)t0;
                    if (vecs[0] != 0)
                    {
                        var tmp0 = (std.vector_DotResStru_1_*)vecs[0];
                        // The vector destructor runs before Delete, so the vector's contents are
                        // torn down before its block is returned.
                        NativeInterop.vector_DotResStru_1__Destructor(tmp0);
                        NativeInterop.Delete(tmp0);
                        // Zeroing the slot keeps it from pointing at freed memory for the rest of
                        // this method.
                        vecs[0] = 0;
                    }

                    if (vecs[1] != 0)
                    {
                        var tmp0 = (std.vector_LineResStru_1_*)vecs[1];
                        NativeInterop.vector_LineResStru_1__Destructor(tmp0);
                        NativeInterop.Delete(tmp0);
                        vecs[1] = 0;
                    }

                    if (vecs[2] != 0)
                    {
                        var tmp0 = (std.vector_SurfResStru_1_*)vecs[2];
                        NativeInterop.vector_SurfResStru_1__Destructor(tmp0);
                        NativeInterop.Delete(tmp0);
                        vecs[2] = 0;
                    }

                    // m_native is read again and the three slots are cleared before the struct
                    // block itself is deleted.
                    var tmp1 = m_native;
                    if (tmp1 != null)
                    {
                        var fields = (int*)tmp1;
                        fields[0] = 0;
                        fields[1] = 0;
                        fields[2] = 0;
                        NativeInterop.Delete(tmp1);
                    }

                    // A null field makes later disposal calls a no-op.
                    m_native = (MdlResDataStru*)0;
                }
            }
        }
        #region IDispose接口

        public unsafe nint Handle => (nint)m_native;    

        #endregion

        #region IDispose接口

        /// <summary>
        /// 处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            // Only the explicit Dispose() path releases the vectors and the struct; b false
            // releases nothing.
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
