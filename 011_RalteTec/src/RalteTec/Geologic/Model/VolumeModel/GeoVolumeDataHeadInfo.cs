/*
 * Allocates and owns a native volume data-head record of sizeof(VolumeDataHeadInfo) bytes from
 * construction until Dispose. Its mesh sizes, data size and bounding range are exposed as
 * properties that read and write the record in place. Getters report -1 or null once the record is
 * released. Dispose deletes the record, detaches the pointer and then disposes the handle. Other
 * classes pass Handle to File_ReAssignVolumeHeadInfo to copy whole head records in or out.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.VolumeModel
{
    unsafe public class GeoVolumeDataHeadInfo : IDisposable
    {
        #region Init
        readonly VolumeDataHeadInfoHandle m_native;

        public GeoVolumeDataHeadInfo()
        {
            m_native = new VolumeDataHeadInfoHandle();
            // The handle takes the new pointer at once, so ReleaseNative can later find and free
            // it.
            m_native.Attach((VolumeDataHeadInfo*)Module1.@new(sizeof(VolumeDataHeadInfo)));
        }

        #region 析构

        /// <summary>
        /// Detaching after the delete makes later calls skip it, so releasing twice frees the
        /// record once.
        /// </summary>
        void ReleaseNative()
        {
            if ((VolumeDataHeadInfo*)m_native != null)
            {
                V3mdinterop.delete((VolumeDataHeadInfo*)m_native);
                m_native.Attach(null);
            }
        }
        #endregion
        #endregion

        #region 公共属性UTIL

        public IntPtr Handle
        {
            get { return (IntPtr)(VolumeDataHeadInfo*)m_native; }
        }


        /// <summary>
        /// The size getters read the native ints as unsigned, so a stored -1 reads as 4294967295,
        /// and the setters keep only the low 32 bits. Unlike the getters, the setters do not check
        /// for a released record, so they may only be used before Dispose.
        /// </summary>
        public long MXSize
        {
            get
            {
                if ((VolumeDataHeadInfo*)m_native == null)
                    return -1;
                return (uint)((VolumeDataHeadInfo*)m_native)->nMXSize;
            }
            set { ((VolumeDataHeadInfo*)m_native)->nMXSize = (int)value; }
        }

        public long MYSize
        {
            get
            {
                if ((VolumeDataHeadInfo*)m_native == null)
                    return -1;
                return (uint)((VolumeDataHeadInfo*)m_native)->nMYSize;
            }
            set { ((VolumeDataHeadInfo*)m_native)->nMYSize = (int)value; }
        }

        public long MZSize
        {
            get
            {
                if ((VolumeDataHeadInfo*)m_native == null)
                    return -1;
                return (uint)((VolumeDataHeadInfo*)m_native)->nMZSize;
            }
            set { ((VolumeDataHeadInfo*)m_native)->nMZSize = (int)value; }
        }

        public long DataSize
        {
            get
            {
                if ((VolumeDataHeadInfo*)m_native == null)
                    return -1;
                return (uint)((VolumeDataHeadInfo*)m_native)->nDataSize;
            }
            set { ((VolumeDataHeadInfo*)m_native)->nDataSize = (int)value; }
        }


        /// <summary>
        /// Returns a fresh GeoRangeInfo copy on each call; edits reach the native record only by
        /// assigning a non-null value back.
        /// </summary>
        public GeoRangeInfo RANGEINFO
        {
            get
            {
                if ((VolumeDataHeadInfo*)m_native == null)
                    return null;
                GeoRangeInfo pBaseInfo = new GeoRangeInfo();
                pBaseInfo.MinX = ((VolumeDataHeadInfo*)m_native)->MinX;
                pBaseInfo.MinY = ((VolumeDataHeadInfo*)m_native)->MinY;
                pBaseInfo.MinZ = ((VolumeDataHeadInfo*)m_native)->MinZ;
                pBaseInfo.MaxX = ((VolumeDataHeadInfo*)m_native)->MaxX;
                pBaseInfo.MaxY = ((VolumeDataHeadInfo*)m_native)->MaxY;
                pBaseInfo.MaxZ = ((VolumeDataHeadInfo*)m_native)->MaxZ;

                return pBaseInfo;
            }
            set
            {
                if ((VolumeDataHeadInfo*)m_native != null)
                {
                    ((VolumeDataHeadInfo*)m_native)->MinX = value.MinX;
                    ((VolumeDataHeadInfo*)m_native)->MinY = value.MinY;
                    ((VolumeDataHeadInfo*)m_native)->MinZ = value.MinZ;
                    ((VolumeDataHeadInfo*)m_native)->MaxX = value.MaxX;
                    ((VolumeDataHeadInfo*)m_native)->MaxY = value.MaxY;
                    ((VolumeDataHeadInfo*)m_native)->MaxZ = value.MaxZ;
                }
            }
        }

        #endregion


        #region Dispose

        /// <summary>
        /// m_native is disposed in finally, so the handle is cleaned up even if the delete throws.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseNative();
                }
                finally
                {
                    ((IDisposable)m_native).Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
    }
}
