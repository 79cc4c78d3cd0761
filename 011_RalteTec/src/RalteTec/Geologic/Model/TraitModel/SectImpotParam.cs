using System;
using System.Runtime.InteropServices;

namespace RalteTec.Geologic.Model.TraitModel
{
	/// <summary>
	/// Exposes only Handle and disposal. Only Dispose() releases the native parameter record.
	/// </summary>
	public class SectImpotParam : IDisposable
	{
		private readonly SectInfoParamHandle m_obj;

		public virtual unsafe IntPtr Handle
		{
			get
			{
				IntPtr result = new IntPtr((tag_SectInfoParam*)m_obj);
				return result;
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
