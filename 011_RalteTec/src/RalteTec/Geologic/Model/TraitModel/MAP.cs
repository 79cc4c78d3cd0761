/*
 * Exposes a native object held by a MapHandle: Handle returns its raw pointer, Count reads the int
 * stored at byte offset 8 (or returns 0 when the handle is null), and Dispose releases the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	public class MAP : IDisposable
	{
		private readonly MapHandle m_obj;

		public virtual unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((FmObject*)m_obj);
			}
		}

		public unsafe int Count
		{
			get
			{
				if ((FmObject*)m_obj != null)
				{
					return *(int*)((byte*)MapHandle.op_MemberSelection(m_obj) + 8);
				}
				return 0;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				((IDisposable)m_obj).Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
