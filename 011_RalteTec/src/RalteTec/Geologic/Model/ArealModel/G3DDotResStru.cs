/*
 * Wraps a pointer to a native DotResStru point result. Handle and GetCplusplusPtr hand out the
 * same address, and G3DMultiSource.DotVec passes Handle into its native vector. An explicit
 * Dispose deletes the native block.
 */
using System;

using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模的三维点数据结构
    /// </summary>
    public class G3DDotResStru : IDisposable
    {
        private unsafe DotResStru* m_native;

        #region IDispose接口

        public unsafe nint Handle => (nint)m_native;

        public unsafe void* GetCplusplusPtr()
        {
            return m_native;
        }


        #endregion

        #region IDispose接口

        /// <summary>
        /// 处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual unsafe void Dispose(bool b)
        {
            // Only an explicit Dispose() frees the native block. With b false nothing is released,
            // and the class defines no finalizer.
            if (b == true)
            {
                var dotResStruVal = m_native;
                if (dotResStruVal != null)
                {
                    NativeInterop.Delete(dotResStruVal);
                    // Zeroing the field makes a second Dispose a no-op.
                    m_native = (DotResStru*)0;
                }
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
