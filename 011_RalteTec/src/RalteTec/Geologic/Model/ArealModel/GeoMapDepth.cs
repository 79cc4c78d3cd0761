/*
 * Wraps a 16-byte native pair held by a MappingDepthHandle: a double depth at offset 0 and an int
 * type at offset 8. Dispose frees the block before it disposes the handle itself.
 */
using System;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
	/// <summary>
	/// Represents a GeoMapDepth. 
	/// </summary>
	public class GeoMapDepth : IDisposable
	{
		private readonly MappingDepthHandle m_native;

		public unsafe GeoMapDepth()
		{
			m_native = new MappingDepthHandle();
			m_native.Attach((MappingDepth*)Module1.@new(16));
		}

		private unsafe void DisposeImpl()
		{
			Global.delete_((MappingDepth*)m_native);
		}

		public unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((MappingDepth*)m_native);
			}
		}
		// Property declaration
		public unsafe double Depth
		{ get {if (((MappingDepth*)m_native) == null) return 0.0; return *(double*)(MappingDepth*)m_native;}
			set {if (((MappingDepth*)m_native) != null) *(double*)(MappingDepth*)m_native = value;} }

		/// <summary>
		/// When there is no native block, Type reports -1 rather than 0, unlike Depth, which
		/// reports 0.0.
		/// </summary>
		public unsafe int Type
		{ get {if (((MappingDepth*)m_native) != null) return *(int*)((byte*)(MappingDepth*)m_native + 8); return -1;}
			set {if (((MappingDepth*)m_native) != null) *(int*)((byte*)(MappingDepth*)m_native + 8) = value;} }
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
				// This runs in finally, so the handle is disposed even if delete_ throws.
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
