/*
 * Owns a native TDE_AutoCreateEntity object, plus a native vector of generated entities held in
 * m_pEntyRes. The constructor allocates and constructs the native object and starts with no result
 * vector. GetEverySurface reads single surfaces out of the native object, and Anto_ReleaseEntity
 * frees the result vector. Disposal releases the result vector before destroying the native
 * object, because the release call takes that object as an argument.
 */
using System;
using RalteTec.GeoObjects.Geometry3D;

using RalteTec.Geologic.Model.Geology3DModel.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    public class G3DTDE_AutoCreateEntity : IDisposable
    {
        private unsafe TDE_AutoCreateEntity* m_native;

        /// <summary>
        /// Result vector of generated entities. Null means there is nothing to release, and
        /// Anto_ReleaseEntity resets it to null after freeing it.
        /// </summary>
        private unsafe StdVectorGeoDataEntity* m_pEntyRes;

        public unsafe G3DTDE_AutoCreateEntity()
        {
            var t0 = (TDE_AutoCreateEntity*)NativeInterop.New(592u);
            try
            {
                if (t0 != null)
                {
                    // If allocation returns null, m_native stays null, GetEverySurface returns 0
                    // and disposal does nothing.
                    m_native = (TDE_AutoCreateEntity*)NativeInterop.TDE_AutoCreateEntity_CreateTDE_AutoCreateEntity(t0);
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


            // The object starts with no result vector, so an immediate Dispose skips the entity
            // release and only destroys the native object.
            m_pEntyRes = null;
        }

        private unsafe void DisposePlatformResource()
        {
            if (m_native != null)
            {
                // Must run while m_native is still valid, since the native release call receives
                // it.
                Anto_ReleaseEntity();

                TDE_AutoCreateEntity* entity = m_native;
                if (entity != null)
                {
                    // Runs the native destructor before returning the block, so the object's own
                    // cleanup happens first.
                    NativeInterop.TDE_AutoCreateEntity_Destructor(entity);
                    NativeInterop.Delete(entity);
                }

                m_native = (TDE_AutoCreateEntity*)0;
            }
        }

        /// <summary>
        /// 生成地层面（地层三维实体的地层上下面中的一个）
        /// 根据生成的地质体响应高度面结果内存，
        /// 返回得到第i个面；用于逐个释放。
        /// </summary>
        /// <param name="i"></param>
        /// <param name="surf"></param>
        /// <returns></returns>
        public unsafe int GetEverySurface(long i, ref GeoAnySurface surf)
        {
            // A null surf is replaced by a new GeoAnySurface. Because surf is passed by ref, the
            // caller receives that instance even when there is no native object.
            if (surf == null)
            {
                surf = new GeoAnySurface();
            }

            if (m_native != null)
            {
                // The long index is narrowed to int and the native result is returned unchanged; 0
                // comes back when there is no native object.
                return NativeInterop.TDE_AutoCreateEntity_GetEverySurface(m_native, (int)i, (CAnySurface*)surf.Handle);
            }

            return 0;

        }

        /// <summary>
        /// 释放生成的地质体
        /// </summary>
        public unsafe void Anto_ReleaseEntity()
        {
            TDE_AutoCreateEntity* m_this = m_native;
            if (m_this != null)
            {
                StdVectorGeoDataEntity* m_pRes = m_pEntyRes;
                // Without a result vector the method returns having done nothing.
                if (m_pRes != null)
                {
                    NativeInterop.TDE_AutoCreateEntity_Anto_ReleaseEntity(m_this, m_pRes);
                    var m_p_res1 = m_pEntyRes;
                    if (m_p_res1 != null)
                    {
                        // Reads the three int-sized slots starting 4 bytes into the vector. The
                        // first two go, with the vector, to the element dereference call, and then
                        // the buffer at the first address is freed.
                        var items = (int*)((byte*)m_p_res1 + 4);
                        var _baseFirst = (uint)items[0];
                        if (_baseFirst != 0)
                        {
                            NativeInterop.TDE_AutoCreateEntity_GeoDataEntity_dereference(_baseFirst, items[1], (NativeTypeSix*)m_p_res1);
                            NativeInterop.Delete((void*)(uint)items[0]);
                        }

                        // All three slots are cleared before the vector block itself is deleted.
                        items[0] = 0;
                        items[1] = 0;
                        items[2] = 0;
                        NativeInterop.Delete(m_p_res1);
                    }

                    // Nulling the field makes a second call do nothing, including the one made
                    // during disposal.
                    m_pEntyRes = null;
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
