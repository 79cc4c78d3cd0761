/*
 * Holds a native GeoMdlParam block of modelling parameters that managed code fills through
 * write-only properties. The constructor allocates the block, zeroes every field and keeps the
 * pointer, and Handle exposes that address for native calls. This includes four int slots that no
 * property here writes. Each setter writes straight into the block and does nothing when
 * allocation failed and m_native is null.
 */
using System;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    /// <summary>
    /// 三维地质建模（第二版本）所需要的参数结构体
    /// </summary>
    public partial class G3DGeoMdlParam : IDisposable
    {
        private unsafe GeoMdlParam* m_native;

        public unsafe G3DGeoMdlParam()
        {
            var t0 = (GeoMdlParam*)NativeInterop.New(56u);
            try
            {
                if (t0 != null)
                {
                    // Zeroes by byte offset the int slots at offsets 0, 4, 44 and 48, which no
                    // property below writes, so they start at 0 like the named fields.
                    var raw = (byte*)t0;
                    *(int*)raw = 0;
                    *(int*)(raw + 4) = 0;
                    t0->dXGap = 0;
                    t0->dYGap = 0;
                    t0->fpinchPos = 0;
                    t0->dDepth = 0;
                    t0->bIsUsebSub = false;
                    t0->bIsUseHoleConvex = false;
                    *(int*)(raw + 44) = 0;
                    *(int*)(raw + 48) = 0;
                    // No native constructor runs for this block, so the zeroing above is its only
                    // initialisation.
                    m_native = t0;
                }
                else
                {
                    m_native = null;
                }
            }

            catch
            {
                // If anything above throws, the raw block is freed and the exception rethrown.
                NativeInterop.Delete(t0);
                throw;
            }

        }

        #region IDispose接口

        /// <summary>
        /// Integer form of m_native for native calls; it is 0 when allocation failed.
        /// </summary>
        public unsafe nint Handle => (nint)m_native;

        #endregion

        /// <summary>
        /// X轴方向网格间距
        /// </summary>
        public unsafe double dXGap { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->dXGap = value; } } }

        /// <summary>
        /// Y轴方向网格间距
        /// </summary>
        public unsafe double dYGap { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->dYGap = value; } } }

        /// <summary>
        /// 是否使用分块
        /// </summary>
        public unsafe bool bIsUsebSub { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->bIsUsebSub = value; } } }

        /// <summary>
        /// 夹层远近系数
        /// </summary>
        public unsafe float fpinchPos { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->fpinchPos = value; } } }

        /// <summary>
        /// 控制夹层的深度（圈定区域后，拉伸高度）
        /// </summary>
        public unsafe double dDepth { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->dDepth = value; } } }

        /// <summary>
        /// 是否使用孔洞凸包
        /// </summary>
        public unsafe bool bIsUseHoleConvex { set { GeoMdlParam* t0 = m_native; if (t0 != null) { t0->bIsUseHoleConvex = value; } } }


        #region IDispose接口

        /// <summary>
        /// 处理对象声明周期中，资源释放的类
        /// </summary>
        /// <param name="b">是够释放托管代码的资源</param>
        protected virtual void Dispose(bool b)
        {
            // Only the explicit Dispose() path releases anything, through DisposePlatformResource;
            // with b false nothing is released.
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
