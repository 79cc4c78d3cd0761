/*
 * Wraps an opened native volume and its data-info record behind IDisposable, handing out the raw
 * volume pointer and reading base info and slice sizes through V3mdinterop. Both pointers start
 * null, and GetBaseInfo and GetDataSize return 0 while their pointer is null. ReleaseNative frees
 * the data info before closing the volume and nulls each pointer, so a second Dispose does
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.VolumeModel
{
    unsafe public class GeoDataSource : IDisposable
    {
        private CVolumeDataBase* mpVolDataBase;
        private VolumeDataInfo* mpVolInfo;

        public GeoDataSource()
        {
            mpVolDataBase = null;
            mpVolInfo = null;
        }

        void ReleaseNative()
        {
            CVolumeDataBase* hbase;
            VolumeDataInfo* pInfo = mpVolInfo;
            if (pInfo != null)
            {
                V3mdinterop.release_data(pInfo, 1);
                mpVolInfo = null;
            }
            hbase = mpVolDataBase;
            if (hbase != null)
            {
                V3mdinterop.closeVolume(hbase);
                mpVolDataBase = null;
            }
        }

        /// <summary>
        /// Swaps the lowest and third bytes and keeps the other two, so 0x11223344 becomes
        /// 0x11443322; masking after the signed shift drops any sign-extended bits.
        /// </summary>
        private int ArgbToAbgr(int col)
        {
            int ret = 0;

            ret = ((col >> 16) & 0xff) +
                  ((col & 0xff) * 0x10000) +
                  ((col & 0xff00)) +
                  ((col & unchecked((int)0xff000000)));
            return ret;
        }

        public CVolumeDataBase* GetVolumeDataBase()
        {
            return mpVolDataBase;
        }

        public int GetBaseInfo(ref GeoVolumeBaseInfo VBinfo)
        {
            CVolumeDataBase* mpVol = mpVolDataBase;
            if (mpVol == null)
                return 0;
            VolumeBaseInfo* vbinfo = V3mdinterop.getVolumeBaseInfo(mpVol);
            VBinfo = new GeoVolumeBaseInfo(vbinfo);
            return 1;
        }

        /// <summary>
        /// Returns 1 with the stored mesh X and Y sizes when IRes is positive, or a fixed 128 by
        /// 128 when IRes is zero or negative; returns 0 and leaves both refs unchanged when no data
        /// info is held.
        /// </summary>
        public int GetDataSize(int IRes, ref int xSize, ref int ySize)
        {
            VolumeDataInfo* pVolInfo = mpVolInfo;
            if (pVolInfo == null)
                return 0;
            if (IRes > 0)
            {
                xSize = mpVolInfo->volinfo.nMXSize;
                ySize = mpVolInfo->volinfo.nMYSize;
            }
            else
            {
                ySize = 128;
                xSize = 128;
            }
            return 1;
        }

        /// <summary>
        /// Native memory is released only on the explicit path; a call with false does nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
        }

        # region IDisposable 方法作为释放本类非托管和托管资源的主要方法

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
