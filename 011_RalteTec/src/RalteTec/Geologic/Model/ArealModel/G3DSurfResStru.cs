/*
 * Wraps a native SurfResStru surface result. Handle and GetCplusplusPtr expose its address for
 * native calls, and an explicit Dispose releases it through DisposePlatformResource.
 */
using System;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模的三维面数据结构
    /// </summary>
    public partial class G3DSurfResStru : IDisposable
    {
        private unsafe SurfResStru* m_native;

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
        protected virtual void Dispose(bool b)
        {
            // Only the explicit Dispose() path releases anything; b false is a no-op.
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
