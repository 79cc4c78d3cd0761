/*
 * Wraps a native volume data-info record, which holds a head record inline plus pointers to
 * position and size records, and releases it with release_data on Dispose. Head info is copied in
 * and out through File_ReAssignVolumeHeadInfo. Position and size are copied field by field out of
 * the records they point to, but are stored by pointer on assignment. Clone duplicates the head
 * and the centering flags and shares the position and size pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.VolumeModel
{
    unsafe public partial class GeoVolumeDataInfo : IDisposable
    {
        #region Init
        readonly VolumeDataInfoHandle m_native;

        #region 析构

        /// <summary>
        /// Detaching the pointer after release_data makes repeat calls skip the release, as does
        /// the later disposal of the handle.
        /// </summary>
        void ReleaseNative()
        {
            if ((VolumeDataInfo*)m_native != null)
            {
                VolumeDataInfo* pnative = (VolumeDataInfo*)m_native;
                if (pnative != null)
                    V3mdinterop.release_data(pnative, 1);
                m_native.Attach(null);
            }
        }
        #endregion
        #endregion

        #region 公共方法

        /// <summary>
        /// The clone gets its own copy of the head and of the two centering flags. posunit and
        /// sizeunit are copied as pointers, so both objects then refer to the same position and
        /// size records. Returns null when nothing is held.
        /// </summary>
        public GeoVolumeDataInfo Clone()
        {
            if ((VolumeDataInfo*)m_native != null)
            {
                VolumeDataInfo* pnative = (VolumeDataInfo*)m_native;
                VolumeDataInfo* myv = null;
                GeoVolumeDataInfo info = new GeoVolumeDataInfo();
                myv = (VolumeDataInfo*)info.m_native;
                V3mdinterop.File_ReAssignVolumeHeadInfo((VolumeDataHeadInfo*)myv, (VolumeDataHeadInfo*)pnative);
                myv->bInlineValueCenter = pnative->bInlineValueCenter;
                myv->bCrossValueCenter = pnative->bCrossValueCenter ;
                myv->posunit = pnative->posunit ;
                myv->sizeunit = pnative->sizeunit ;
                return info;
            }
            return null;
        }
        #endregion

        #region 公共属性


        public IntPtr Handle
        {
            get { return (IntPtr)(VolumeDataInfo*)m_native; }
        }


        /// <summary>
        /// The getter allocates a new GeoVolumeDataHeadInfo and copies volinfo into it, so edits to
        /// the result stay there until it is assigned back. The setter copies the given head's
        /// fields into volinfo and needs a non-null value.
        /// </summary>
        public GeoVolumeDataHeadInfo VolumedataHeadInfo
        {
            get
            {
                if ((VolumeDataInfo*)m_native == null)
                    return null;

                GeoVolumeDataHeadInfo pHeadinfo = new GeoVolumeDataHeadInfo();
                IntPtr pHeadInfoPtr = pHeadinfo.Handle;
                V3mdinterop.File_ReAssignVolumeHeadInfo((VolumeDataHeadInfo*)pHeadInfoPtr.ToPointer(), &((VolumeDataInfo*)m_native)->volinfo);
                return pHeadinfo;

            }
            set
            {
                if ((VolumeDataInfo*)m_native != null)
                {
                    IntPtr pHeadInfoPtr = value.Handle;
                    V3mdinterop.File_ReAssignVolumeHeadInfo(&((VolumeDataInfo*)m_native)->volinfo, (VolumeDataHeadInfo*)pHeadInfoPtr.ToPointer());
                }
            }

        }

        /// <summary>
        /// Reading copies x, y and z from the record posunit points to into a new GeoPositionInfo,
        /// so posunit must be set. Writing stores the pointer behind value's Handle instead of
        /// copying it, so later changes made through that object show up here.
        /// </summary>
        public GeoPositionInfo PositionInfo
        {
            get
            {
                if ((VolumeDataInfo*)m_native == null)
                    return null;

                GeoPositionInfo dPosInfo = new GeoPositionInfo();
                IntPtr dPosPlinfoPtr = dPosInfo.Handle;
                GeoPosition* pPosInfo = ((VolumeDataInfo*)m_native)->posunit;
                GeoPosition* dPosinfopl = (GeoPosition*)dPosPlinfoPtr.ToPointer();
                dPosinfopl->x = pPosInfo->x;
                dPosinfopl->y = pPosInfo->y;
                dPosinfopl->z = pPosInfo->z;
                return dPosInfo;

            }
            set
            {
                if ((VolumeDataInfo*)m_native != null)
                {
                    IntPtr dPosPlinfoPtr = value.Handle;
                    ((VolumeDataInfo*)m_native)->posunit = (GeoPosition*)dPosPlinfoPtr.ToPointer();
                }
            }
        }


        /// <summary>
        /// Works like PositionInfo, but on the sizeunit pointer.
        /// </summary>
        public GeoPositionInfo SizeInfo
        {
            get
            {
                if ((VolumeDataInfo*)m_native == null)
                    return null;

                GeoPositionInfo dSizeinfo = new GeoPositionInfo();
                IntPtr pPlinfoPtr = dSizeinfo.Handle;
                GeoPosition* pSizeInfo = ((VolumeDataInfo*)m_native)->sizeunit;
                GeoPosition* dSizePl = (GeoPosition*)pPlinfoPtr.ToPointer();
                dSizePl->x = pSizeInfo->x;
                dSizePl->y = pSizeInfo->y;
                dSizePl->z = pSizeInfo->z;
                return dSizeinfo;

            }
            set
            {
                if ((VolumeDataInfo*)m_native != null)
                {
                    IntPtr pPlinfoPtr = value.Handle;
                    ((VolumeDataInfo*)m_native)->sizeunit = (GeoPosition*)pPlinfoPtr.ToPointer();
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// m_native is disposed in finally, so the handle is cleaned up even when release_data
        /// throws.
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
