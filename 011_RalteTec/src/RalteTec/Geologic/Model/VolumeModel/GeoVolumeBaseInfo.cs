/*
 * Exposes the fields of a native volume base-info record as managed properties that read and write
 * it in place through the pointer held by m_native. Every getter returns a sentinel (-1, -999 or
 * null) when the handle holds no pointer, and every setter then does nothing. Strings pass through
 * a temporary ANSI buffer that is copied into the fixed native field. Ranges are copied field by
 * field into and out of GeoRangeInfo. Dispose frees the native record before disposing the handle
 * itself.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.VolumeModel
{
    unsafe public partial class GeoVolumeBaseInfo : IDisposable
    {
        #region Init

        /// <summary>
        /// Owns the native record; casting it to VolumeBaseInfo* yields the raw pointer, which is
        /// null when no record is held.
        /// </summary>
        readonly VolumeBaseInfoHandle m_native;

        /// <summary>
        /// Builds a new instance and copies this record into its native record with
        /// File_ReAssignVolumeBaseInfo, so the clone's fields can be changed apart from this one;
        /// returns null when nothing is held.
        /// </summary>
        public GeoVolumeBaseInfo Clone()
        {
            if ((VolumeBaseInfo*)m_native != null)
            {
                GeoVolumeBaseInfo pVolinfo = new GeoVolumeBaseInfo();
                V3mdinterop.File_ReAssignVolumeBaseInfo((VolumeBaseInfo*)pVolinfo.m_native, (VolumeBaseInfo*)m_native);
                return pVolinfo;
            }
            return null;
        }
        #endregion

        #region <公共属性>

        /// <summary>
        /// Raw address of the native record, or IntPtr.Zero when none is held; it is valid only
        /// while the record lives.
        /// </summary>
        public IntPtr Handle
        {
            get { return (IntPtr)(VolumeBaseInfo*)m_native; }
        }

        /// <summary>
        /// The int properties Col, IsRegular, Lod, Row and Slice all read -1 when no record is held
        /// and ignore writes then.
        /// </summary>
        public int Col
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->nCol;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nCol = value;
            }
        }

        /// <summary>
        /// The getter builds a fresh managed string from the native text on each call. The setter
        /// converts value to an unmanaged ANSI buffer, copies it into the native field and then
        /// frees the buffer. If the conversion yields null, the field is left unchanged.
        /// </summary>
        public string CreateTime
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return null;
                return new string(V3mdinterop.CStr(&((VolumeBaseInfo*)m_native)->CreateTime));
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                {
                    sbyte* pChar = V3mdinterop.ManagedString2UnmanagedStringA(value);
                    if (pChar != null)
                    {
                        V3mdinterop.Copystr(&((VolumeBaseInfo*)m_native)->CreateTime, pChar);
                        V3mdinterop.free(pChar);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same read and write path as CreateTime, on the szDescribe field.
        /// </summary>
        public string Describtion
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return null;
                return new string(V3mdinterop.CStr(&((VolumeBaseInfo*)m_native)->szDescribe));
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                {
                    sbyte* pChar = V3mdinterop.ManagedString2UnmanagedStringA(value);
                    if (pChar != null)
                    {
                        V3mdinterop.Copystr(&((VolumeBaseInfo*)m_native)->szDescribe, pChar);
                        V3mdinterop.free(pChar);
                    }
                }
            }
        }

        /// <summary>
        /// Returns -999 when no record is held, unlike the -1 the other numeric getters return.
        /// </summary>
        public double InvalidateValue
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -999;
                return ((VolumeBaseInfo*)m_native)->fInvalide;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->fInvalide = value;
            }
        }

        public int IsRegular
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->nRegular;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nRegular = value;
            }
        }

        public int Lod
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->nLod;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nLod = value;
            }
        }

        /// <summary>
        /// The -1 returned without a record cannot be told apart from a stored maximum of -1; the
        /// same holds for MinValue.
        /// </summary>
        public double MaxValue
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->fMaxValue;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->fMaxValue = value;
            }
        }

        public double MinValue
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->fMinValue;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->fMinValue = value;
            }
        }

        /// <summary>
        /// Uses the same string handling as CreateTime, on the szMld field.
        /// </summary>
        public string MldName
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return null;
                return new string(V3mdinterop.CStr(&((VolumeBaseInfo*)m_native)->szMld));
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                {
                    sbyte* pChar = V3mdinterop.ManagedString2UnmanagedStringA(value);
                    if (pChar != null)
                    {
                        V3mdinterop.Copystr(&((VolumeBaseInfo*)m_native)->szMld, pChar);
                        V3mdinterop.free(pChar);
                    }
                }
            }
        }


        public int Row
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->nRow;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nRow = value;
            }
        }

        public int Slice
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return ((VolumeBaseInfo*)m_native)->nSlice;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nSlice = value;
            }
        }

        /// <summary>
        /// The getter reads the native int as unsigned, so a stored -1 comes back as 4294967295.
        /// The setter keeps only the low 32 bits, so 4294967296 is stored as 0.
        /// </summary>
        public long Totol
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return -1;
                return (uint)((VolumeBaseInfo*)m_native)->nTotal;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                    ((VolumeBaseInfo*)m_native)->nTotal = (int)value;
            }
        }


        /// <summary>
        /// The getter returns a new snapshot each call, and changing its bounds does not reach the
        /// native record until the object is assigned back. The setter needs a non-null value.
        /// </summary>
        public GeoRangeInfo Range
        {
            get
            {
                if ((VolumeBaseInfo*)m_native == null)
                    return null;

                GeoRangeInfo ran = new GeoRangeInfo();
                ran.MinX = ((VolumeBaseInfo*)m_native)->minx;
                ran.MinY = ((VolumeBaseInfo*)m_native)->miny;
                ran.MinZ = ((VolumeBaseInfo*)m_native)->minz;
                ran.MaxX = ((VolumeBaseInfo*)m_native)->maxx;
                ran.MaxY = ((VolumeBaseInfo*)m_native)->maxy;
                ran.MaxZ = ((VolumeBaseInfo*)m_native)->maxz;
                return ran;
            }
            set
            {
                if ((VolumeBaseInfo*)m_native != null)
                {
                    ((VolumeBaseInfo*)m_native)->minx = value.MinX;
                    ((VolumeBaseInfo*)m_native)->miny = value.MinY;
                    ((VolumeBaseInfo*)m_native)->minz = value.MinZ;
                    ((VolumeBaseInfo*)m_native)->maxx = value.MaxX;
                    ((VolumeBaseInfo*)m_native)->maxy = value.MaxY;
                    ((VolumeBaseInfo*)m_native)->maxz = value.MaxZ;
                }
            }
        }


        #endregion

        #region Dispose

        /// <summary>
        /// The finally block disposes m_native even when ReleaseNative throws; a call with false
        /// touches nothing.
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
