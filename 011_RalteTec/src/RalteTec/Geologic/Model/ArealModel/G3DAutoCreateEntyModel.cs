/*
 * Owns one native CGeoAutoCreateEntyModel object. The constructor allocates a raw block, runs the
 * native constructor in it and keeps the resulting pointer in m_native. The Dispose pattern then
 * frees that block once, from either Dispose() or the finalizer.
 */
using System;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 用于创建三维体的类
    /// </summary>
    public class G3DAutoCreateEntyModel : IDisposable
    {
        private unsafe CGeoAutoCreateEntyModel* m_native;

        public unsafe G3DAutoCreateEntyModel()
        {
            var t0 = (CGeoAutoCreateEntyModel*)NativeInterop.New(160u);
            try
            {
                if (t0 != null)
                {
                    // If allocation returns null, m_native stays null and Dispose later has
                    // nothing to free.
                    m_native = (CGeoAutoCreateEntyModel*)NativeInterop.CGeoAutoCreateEntyModel_CGeoAutoCreateEntyModel(t0);
                }
                else
                {
                    m_native = null;
                }
            }

            catch
            {
                // Returns the raw block when the native constructor throws, then lets the
                // exception propagate.
                NativeInterop.Delete(t0);
                throw;
            }

        }


        #region IDispose接口

        /// <summary>
        /// 处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            unsafe
            {
                // b is not consulted here, so the block is freed on both the Dispose() path and
                // the finalizer path. Nulling m_native makes a repeat call do nothing.
                if (m_native != null)
                {
                    NativeInterop.Delete(m_native);
                    m_native = null;
                }
            }
        }

        ~G3DAutoCreateEntyModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// 用户dispose方法
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once the block is freed here, the finalizer no longer needs to run.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
