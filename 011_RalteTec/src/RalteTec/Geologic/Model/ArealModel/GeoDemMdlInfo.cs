/*
 * Wraps an 80-byte native record held by a ModelInfoHandle: a short at offset 0, doubles at 8, 48,
 * 56, 64 and 72, and an embedded native std string taking offsets 16 to 47. The properties read
 * and write those offsets directly, and they return 0 or null once the pointer is null. Disposal
 * destroys the embedded string before it deletes the block, then detaches the pointer and disposes
 * the handle.
 */
using System;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
	/// <summary>
	/// Represents a GeoDemMdlInfo.
	/// </summary>
	public class GeoDemMdlInfo : IDisposable
	{
		private readonly ModelInfoHandle m_native;

		public unsafe GeoDemMdlInfo()
		{
			m_native = new ModelInfoHandle();
			m_native.Attach((CDemMdlInfo*)Module1.@new(80));
		}

		private unsafe void DisposeImpl()
		{
			if (((CDemMdlInfo*)m_native) != null)
			{
				var ptr = (CDemMdlInfo*)m_native;
				if (ptr != null)
				{
					// The string's own storage is released first, because after delete_ the block
					// that holds the string is gone.
					Global.StdString_destroy((NativeStdString*)((byte*)ptr + 16));
					Global.delete_(ptr);
				}
				m_native.Attach(null);
			}
		}

		public unsafe IntPtr Handle
		{
			get
			{
				var ptr = (CDemMdlInfo*)m_native;
				return new IntPtr(ptr);
			}
		}
		// Property declaration
		public unsafe short Type
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0; return *(short*)(CDemMdlInfo*)m_native;}
			set {if (((CDemMdlInfo*)m_native) != null) *(short*)(CDemMdlInfo*)m_native = value;} }

		public unsafe double Radius
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CDemMdlInfo*)m_native + 8);}
			set {if (((CDemMdlInfo*)m_native) != null) *(double*)((byte*)(CDemMdlInfo*)m_native + 8) = value;} }

		/// <summary>
		/// The getter copies the characters from c_str into a new managed string. The setter
		/// converts value to a temporary narrow buffer, assigns it into the embedded string and
		/// then frees the buffer; it skips the free when the conversion yields null.
		/// </summary>
		public unsafe string ClrPath
		{ get {if (((CDemMdlInfo*)m_native) == null) return null; return new string (Global.StdString_c_str((NativeStdString*)((byte*)(CDemMdlInfo*)m_native + 16)));}
			set {if (((CDemMdlInfo*)m_native) != null) { var _arg0 = Global.ManagedString2UnmanagedStringA(value); Global.StdString_assign_charp((NativeStdString*)((byte*)(CDemMdlInfo*)m_native + 16),_arg0); if (_arg0 != null) Global.deletechar_(_arg0);} } }

		/// <summary>
		/// X starts at 48 because the string takes the 32 bytes from offset 16; Y, RasX and RasY
		/// follow in 8-byte steps.
		/// </summary>
		public unsafe double X
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CDemMdlInfo*)m_native + 48);}
			set {if (((CDemMdlInfo*)m_native) != null) *(double*)((byte*)(CDemMdlInfo*)m_native + 48) = value;} }

		public unsafe double Y
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CDemMdlInfo*)m_native + 56);}
			set {if (((CDemMdlInfo*)m_native) != null) *(double*)((byte*)(CDemMdlInfo*)m_native + 56) = value;} }

		public unsafe double RasX
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CDemMdlInfo*)m_native + 64);}
			set {if (((CDemMdlInfo*)m_native) != null) *(double*)((byte*)(CDemMdlInfo*)m_native + 64) = value;} }

		public unsafe double RasY
		{ get {if (((CDemMdlInfo*)m_native) == null) return 0.0; return *(double*)((byte*)(CDemMdlInfo*)m_native + 72);}
			set {if (((CDemMdlInfo*)m_native) != null) *(double*)((byte*)(CDemMdlInfo*)m_native + 72) = value;} }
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
