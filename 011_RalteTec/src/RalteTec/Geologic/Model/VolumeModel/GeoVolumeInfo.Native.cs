using System;

namespace RalteTec.Geologic.Model.VolumeModel
{
    unsafe public partial class GeoVolumeBaseInfo
    {
        public GeoVolumeBaseInfo()
        {
            m_native = new VolumeBaseInfoHandle();
            m_native.Attach((VolumeBaseInfo*)Module1.@new(sizeof(VolumeBaseInfo)));
        }

        /// <summary>
        /// 复制一份底层的体数据基本信息
        /// </summary>
        public GeoVolumeBaseInfo(VolumeBaseInfo* info)
            : this()
        {
            if (info != null)
                V3mdinterop.File_ReAssignVolumeBaseInfo((VolumeBaseInfo*)m_native, info);
        }

        /// <summary>
        /// 释放信息中的字符串
        /// </summary>
        private void ReleaseNative()
        {
            VolumeBaseInfo* p = (VolumeBaseInfo*)m_native;
            if (p != null)
            {
                Global.StdString_destroy(&p->szMld);
                Global.StdString_destroy(&p->szDescribe);
                Global.StdString_destroy(&p->CreateTime);
            }
        }
    }

    unsafe public partial class GeoVolumeDataInfo
    {
        public GeoVolumeDataInfo()
        {
            m_native = new VolumeDataInfoHandle();
            m_native.Attach((VolumeDataInfo*)Module1.@new(sizeof(VolumeDataInfo)));
        }
    }
}
