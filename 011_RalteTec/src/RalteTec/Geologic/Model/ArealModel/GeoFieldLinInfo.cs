/*
 * Wraps an 88-byte native record through a FieldLinHandle and exposes one short, four ints and six
 * doubles at fixed byte offsets. The constructor allocates and attaches the block. Every accessor
 * checks the pointer first, so after disposal a getter returns 0 and a setter does nothing.
 * Dispose frees the block and clears the pointer, then disposes the handle even if freeing throws.
 */
using System;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
	/// <summary>
	/// Represents a GeoFieldLinInfo. 
	/// </summary>
	public class GeoFieldLinInfo : IDisposable
	{
		private readonly FieldLinHandle m_native;

		public unsafe GeoFieldLinInfo()
		{
			m_native = new FieldLinHandle();
			m_native.Attach((CFieldLinInfo*)Module1.@new(88));
		}

		private unsafe void DisposeImpl()
		{
			// After Attach(null) the cast yields null, so a repeated call skips delete_.
			if (((CFieldLinInfo*)m_native) != null)
			{
				Global.delete_((CFieldLinInfo*)m_native);
				m_native.Attach(null);
			}
		}

		public unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((CFieldLinInfo*)m_native);
			}
		}
		// Property declaration
		public unsafe short ShapeType
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0; return *(short*)(CFieldLinInfo*)m_native;}
			set {if (((CFieldLinInfo*)m_native) != null) *(short*)(CFieldLinInfo*)m_native = value;} }

		/// <summary>
		/// Radius is a double at offset 8, so bytes 2 to 7 after the short ShapeType are never
		/// read.
		/// </summary>
		public unsafe double Radius
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 8);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 8) = value;} }

		/// <summary>
		/// DotClr is an int at offset 16 and TrendLength starts at 24, so no property uses bytes 20
		/// to 23.
		/// </summary>
		public unsafe int DotClr
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0; return *(int*)((byte*)(CFieldLinInfo*)m_native + 16);}
			set {if (((CFieldLinInfo*)m_native) != null) *(int*)((byte*)(CFieldLinInfo*)m_native + 16) = value;} }

		public unsafe double TrendLength
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 24);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 24) = value;} }

		public unsafe double DipLength
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 32);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 32) = value;} }

		/// <summary>
		/// AttClr at offset 40 is followed by Thinkness at 48, which again leaves four bytes
		/// unread.
		/// </summary>
		public unsafe int AttClr
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0; return *(int*)((byte*)(CFieldLinInfo*)m_native + 40);}
			set {if (((CFieldLinInfo*)m_native) != null) *(int*)((byte*)(CFieldLinInfo*)m_native + 40) = value;} }

		public unsafe double Thinkness
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 48);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 48) = value;} }

		/// <summary>
		/// The declaration order differs from the layout. In memory the fields run RoutingThink at
		/// 56, RoutingClr at 64, BoundaryThink at 72 and BoundaryClr at 80, so check offsets rather
		/// than order when adding a property.
		/// </summary>
		public unsafe double RoutingThink
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 56);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 56) = value;} }

		public unsafe double BoundaryThink
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CFieldLinInfo*)m_native + 72);}
			set {if (((CFieldLinInfo*)m_native) != null) *(double*)((byte*)(CFieldLinInfo*)m_native + 72) = value;} }

		public unsafe int RoutingClr
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0; return *(int*)((byte*)(CFieldLinInfo*)m_native + 64);}
			set {if (((CFieldLinInfo*)m_native) != null) *(int*)((byte*)(CFieldLinInfo*)m_native + 64) = value;} }

		/// <summary>
		/// BoundaryClr ends at byte 84, inside the 88 bytes the constructor requests.
		/// </summary>
		public unsafe int BoundaryClr
		{ get {if (((CFieldLinInfo*)m_native) == null) return 0; return *(int*)((byte*)(CFieldLinInfo*)m_native + 80);}
			set {if (((CFieldLinInfo*)m_native) != null) *(int*)((byte*)(CFieldLinInfo*)m_native + 80) = value;} }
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
