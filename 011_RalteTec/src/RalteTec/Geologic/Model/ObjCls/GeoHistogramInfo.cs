/*
 * Gives a native histogram object an open/close lifecycle. Open passes a name to GetHistogram,
 * Close calls GetHistogramClose, and disposing closes it before the handle is released.
 */
namespace RalteTec.Geologic.Model.ObjCls
{
	public class GeoHistogramInfo: System.IDisposable
	{
		private readonly HistogramInfoHandle m_native;

		private void CloseOnDispose()
		{
			Close();
		}

		public unsafe int Open(string szGMPName)
		{
			// The name is converted to a native ANSI string and freed after the call, unless the
			// conversion returned null.
			sbyte* value = Module1.ManagedString2UnmanagedStringA(szGMPName);
			int result = Module1.GetHistogram(HistogramInfoHandle.op_MemberSelection(m_native), value);
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			return result;
		}

		public unsafe int Close()
		{
			return Module1.GetHistogramClose(HistogramInfoHandle.op_MemberSelection(m_native));
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block releases the handle even if Close throws.
				try
				{
					CloseOnDispose();
				}
				finally
				{
					m_native.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
