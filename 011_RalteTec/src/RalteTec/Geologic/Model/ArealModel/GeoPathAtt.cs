/*
 * Wraps a native path-attribute record that the constructor allocates and PathAttHandle owns. Two
 * fields are read and written by raw pointer offsets: a character buffer at offset 0 (Url) and a
 * short at offset 256 (Index). Each accessor checks the native pointer first, so getters return
 * null or 0 and setters do nothing when it is null.
 */
using System;

namespace RalteTec.Geologic.Model.ArealModel
{
	public class GeoPathAtt: System.IDisposable
	{
		private readonly PathAttHandle m_native;

		public unsafe GeoPathAtt()
		{
			m_native = new PathAttHandle();
			m_native.Attach((Geo_PathAtt_Stru*)Module1.@new(264));
		}

		public unsafe nint Handle => new System.IntPtr(m_native.Pointer);

		public unsafe string Url
		{
			get
			{
				if (m_native.Pointer == null)
				{
					return null;
				}
				return new string((sbyte*)PathAttHandle.op_MemberSelection(m_native));
			}
			set
			{
				if (m_native.Pointer != null)
				{
					sbyte* value2 = Module1.ManagedString2UnmanagedStringA(value);
					// strncpy copies at most 255 bytes, and byte 255 is then set to zero. A longer
					// value is cut to 255 characters, and the buffer always ends in a terminator
					// even when strncpy writes none.
					sbyte* url = (sbyte*)PathAttHandle.op_MemberSelection(m_native);
					Module1.strncpy(url, value2, 255);
					url[255] = 0;
					// The temporary native copy of the string is freed here; the record keeps its
					// own bytes.
					if (value2 != null)
					{
						Module1.m_MM_Free(value2);
					}
				}
			}
		}

		public unsafe short Index
		{
			get
			{
				if (m_native.Pointer == null)
				{
					return 0;
				}
				// Index sits directly after the 256-byte Url buffer.
				return *(short*)((nint)PathAttHandle.op_MemberSelection(m_native) + 256);
			}
			set
			{
				if (m_native.Pointer != null)
				{
					*(short*)((nint)PathAttHandle.op_MemberSelection(m_native) + 256) = value;
				}
			}
		}

		public void ResetPathState()
		{
		}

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
