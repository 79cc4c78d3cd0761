/*
 * Exposes four doubles of a native precision record, held through PrecisionHandle, as the x, y, z
 * and m properties at byte offsets 0, 8, 16 and 24. Getters read the offset directly, while
 * setters write only when the native pointer is non-null. Handle hands the raw address to native
 * calls; GeoObjCls.Create casts it to D_PRECISION*.
 */
namespace RalteTec.Geologic.Model.ObjCls
{
	public class GeoD_PRECISION: System.IDisposable
	{
		private readonly PrecisionHandle m_native;

		/// <summary>
		/// Wraps the current native address, so a caller receives whatever pointer the handle holds
		/// at that moment.
		/// </summary>
		public unsafe System.IntPtr Handle => new System.IntPtr(m_native.Pointer);

		public unsafe double xPrecision
		{
			get
			{
				return *(double*)(nint)PrecisionHandle.op_MemberSelection(m_native);
			}
			set
			{
				if (m_native.Pointer != null)
				{
					*(double*)(nint)PrecisionHandle.op_MemberSelection(m_native) = value;
				}
			}
		}

		public unsafe double yPrecision
		{
			get
			{
				return *(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 8);
			}
			set
			{
				if (m_native.Pointer != null)
				{
					*(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 8) = value;
				}
			}
		}

		public unsafe double zPrecision
		{
			get
			{
				return *(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 16);
			}
			set
			{
				if (m_native.Pointer != null)
				{
					*(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 16) = value;
				}
			}
		}

		public unsafe double mPrecision
		{
			get
			{
				return *(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 24);
			}
			set
			{
				if (m_native.Pointer != null)
				{
					*(double*)((nint)PrecisionHandle.op_MemberSelection(m_native) + 24) = value;
				}
			}
		}

		/// <summary>
		/// The handle is released only when disposing is true, which is the path that Dispose()
		/// takes.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_native.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
