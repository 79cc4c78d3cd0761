/*
 * Wraps a 16-byte native block of three ints, owned through an NdtInfoHandle. The constructor gets
 * the block from Module1.@new and attaches it, the properties read and write the ints at fixed
 * byte offsets, and Dispose frees the block and then disposes the handle.
 */
using System;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
	/// <summary>
	/// Represents a GeoCndtInfo. 
	/// </summary>
	public class GeoCndtInfo : IDisposable
	{
		private readonly NdtInfoHandle m_native;

		public unsafe GeoCndtInfo()
		{
			m_native = new NdtInfoHandle();
			m_native.Attach((CndtInfo*)Module1.@new(16));
		}

		/// <summary>
		/// Frees the block and then detaches it, so Handle afterwards yields IntPtr.Zero and every
		/// property falls into its null branch.
		/// </summary>
		private unsafe void DisposeImpl()
		{
			Global.delete_((CndtInfo*)m_native);
			m_native.Attach(null);
		}

		public unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((CndtInfo*)m_native);
			}
		}
		// Property declaration
		public unsafe int RegType
		{ get {if (((CndtInfo*)m_native) == null) return 0; return *(int*)(CndtInfo*)m_native;}
			set {if (((CndtInfo*)m_native) != null) *(int*)(CndtInfo*)m_native = value;} }

		/// <summary>
		/// The offsets step by int width: RegType is at 0, PntType at 4 and DealQLay at 8, so no
		/// property uses bytes 12 to 15.
		/// </summary>
		public unsafe int PntType
		{ get {if (((CndtInfo*)m_native) == null) return 0; return *(int*)((byte*)(CndtInfo*)m_native + 4);}
			set {if (((CndtInfo*)m_native) != null) *(int*)((byte*)(CndtInfo*)m_native + 4) = value;} }

		public unsafe int DealQLay
		{ get {if (((CndtInfo*)m_native) == null) return 0; return *(int*)((byte*)(CndtInfo*)m_native + 8);}
			set {if (((CndtInfo*)m_native) != null) *(int*)((byte*)(CndtInfo*)m_native + 8) = value;} }
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Cleanly disposed
				try 
				{
				DisposeImpl();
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
			GC.SuppressFinalize(this);
		}
	}
}
