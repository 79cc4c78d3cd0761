/*
 * Wraps a native LineResStru line result. Handle and GetCplusplusPtr expose its address, and
 * G3DMultiSource.LineVec passes Handle into its native vector. DisposePlatformResource first
 * deletes the buffer the struct points to and then the struct itself.
 */
using System;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模的三维线结构
    /// </summary>
    public class G3DLineResStru : IDisposable
    {
        private unsafe LineResStru* m_native;

        private unsafe void DisposePlatformResource()
        {
            var lineResStruVal = m_native;
            if (lineResStruVal != null)
            {
                // Views the three int-sized slots starting 4 bytes into the struct; the first
                // holds the address of a separately allocated buffer, read as a 32-bit value.
                var items = (int*)((byte*)lineResStruVal + 4);
                var buffer = (uint)items[0];
                // A zero address means there is no buffer, so only the struct is deleted.
                if (buffer != 0)
                {
                    NativeInterop.Delete((void*)buffer);
                }

                // All three slots are cleared before the struct is deleted, so it holds no address
                // of the freed buffer.
                items[0] = 0;
                items[1] = 0;
                items[2] = 0;
                NativeInterop.Delete(lineResStruVal);
                // A null m_native makes later Dispose calls skip everything.
                m_native = (LineResStru*)0;
            }
        }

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
