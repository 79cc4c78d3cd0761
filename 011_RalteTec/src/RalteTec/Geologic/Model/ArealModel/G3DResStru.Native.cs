using System;
using System.Collections.Generic;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;

namespace RalteTec.Geologic.Model.ArealModel
{
    public partial class G3DSurfResStru
    {
        /// <summary>
        /// 释放底层的面结果结构
        /// </summary>
        private unsafe void DisposePlatformResource()
        {
            SurfResStru* p = m_native;
            if (p != null)
            {
                NativeInterop.vector_SurfResStru_1__Destructor((std.vector_SurfResStru_1_*)p);
                NativeInterop.Delete(p);
                m_native = null;
            }
        }
    }

    public partial class G3DGeoMdlParam
    {
        /// <summary>
        /// 释放底层的建模参数结构
        /// </summary>
        private unsafe void DisposePlatformResource()
        {
            GeoMdlParam* p = m_native;
            if (p != null)
            {
                NativeInterop.Delete(p);
                m_native = null;
            }
        }
    }

    public partial class G3DMultiSource
    {
        /// <summary>
        /// 释放底层的多源数据结构（点、线、面三个结果向量）
        /// </summary>
        private unsafe void DisposePlatformResource()
        {
            MultiSourceStru* p = m_native;
            if (p != null)
            {
                NativeInterop.DotResStruVector_Clear((std.DotResStruVector*)p);
                NativeInterop.LineResStruVector_Clear((std.LineResStruVector*)((byte*)p + 16));
                NativeInterop.SurfResStruVector_Clear((std.vector_SurfResStru_1_*)((byte*)p + 32));
                NativeInterop.Delete(p);
                m_native = null;
            }
        }

        /// <summary>
        /// 填入面文件（面结果向量位于结构的 32 字节处）
        /// </summary>
        public unsafe List<G3DSurfResStru> SurfVec
        {
            set
            {
                var t0 = m_native;
                if (t0 != null && value != null)
                {
                    NativeInterop.SurfResStruVector_Clear((std.vector_SurfResStru_1_*)((byte*)t0 + 32));
                    for (var i = 0; i < value.Count; i++)
                    {
                        if (value[i] != null)
                            NativeInterop.SurfResStruVector_PushBack((std.vector_SurfResStru_1_*)((byte*)m_native + 32), (SurfResStru*)value[i].Handle);
                    }
                }
            }
        }
    }

    public unsafe partial class GeoCMdlBoreHole
    {
        /// <summary>
        /// 释放钻孔的层面数组（其起始指针在 80 字节处）
        /// </summary>
        private void ReleaseNative()
        {
            CMdlBoreHole* p = (CMdlBoreHole*)m_native;
            if (p != null)
                NativeInterop.vector_LineResStru_1__Destructor((std.vector_LineResStru_1_*)((byte*)p + 76));
        }
    }

    public partial class ClrTblInfo
    {
        public unsafe ClrTblInfo()
        {
            m_native = new ClrTblDataHolder();
            m_native.Attach((ClrTblData*)NativeInterop.New((uint)sizeof(ClrTblData)));
        }

        private void DisposeNative()
        {
        }
    }
}
