/*
 * Wraps a 16-byte native block of ten one-byte flags at offsets 0 to 9, held by a
 * ModelSelBoolHandle. Each named property maps to one offset, and AllVal writes the same value to
 * all ten at once. Getters treat any nonzero byte as true and return false once the pointer is
 * null, and setters then do nothing. Dispose frees the block, clears the pointer and disposes the
 * handle.
 */
using System;
using RalteTec.Geologic.Model.ArealModel;

namespace RalteTec.Geologic.Model.ArealModel
{
	/// <summary>
	/// Represents a GeoModelSelBool. 
	/// </summary>
	public class GeoModelSelBool : IDisposable
	{
		private readonly ModelSelBoolHandle m_native;

		public unsafe GeoModelSelBool()
		{
			m_native = new ModelSelBoolHandle();
			m_native.Attach((CModelSelBool*)Module1.@new(16));
		}

		/// <summary>
		/// Clearing the pointer after delete_ makes Handle return IntPtr.Zero and turns later
		/// property access into no-ops.
		/// </summary>
		private unsafe void DisposeImpl()
		{
			if (((CModelSelBool*)m_native) != null)
			{
				Global.delete_((CModelSelBool*)m_native);
				m_native.Attach(null);
			}
		}

		public unsafe IntPtr Handle
		{
			get
			{
				return new IntPtr((CModelSelBool*)m_native);
			}
		}
		// Property declaration
		public unsafe bool AllVal
		{ set {if (((CModelSelBool*)m_native) != null) { var flags = (bool*)(CModelSelBool*)m_native; for (int i = 0; i < 10; i++) flags[i] = value; } } }

		/// <summary>
		/// AllVal above is write-only, and its loop covers offsets 0 through 9. These are the bytes
		/// that DemSurf at 0 through GeoLabel at 9 read, so setting AllVal to true makes every
		/// getter below return true.
		/// </summary>
		public unsafe bool DemSurf
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *(byte*)(CModelSelBool*)m_native != 0;}
			// The getter compares the raw byte with zero, so any nonzero value written natively
			// reads as true; the setter stores through a bool pointer.
			set {if (((CModelSelBool*)m_native) != null) *(bool*)(CModelSelBool*)m_native = value;} }

		public unsafe bool Isoline
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 1) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 1) = value;} }

		public unsafe bool ElvDot
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 2) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 2) = value;} }

		public unsafe bool Gpoint
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 3) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 3) = value;} }

		public unsafe bool Routing
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 4) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 4) = value;} }

		/// <summary>
		/// Bound is the flag at offset 5; the flags sit one byte apart with no gaps.
		/// </summary>
		public unsafe bool Bound
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 5) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 5) = value;} }

		public unsafe bool Attitude
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 6) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 6) = value;} }

		public unsafe bool Geoline
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 7) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 7) = value;} }

		public unsafe bool GeoPoly
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 8) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 8) = value;} }

		public unsafe bool GeoLabel
		{ get {if (((CModelSelBool*)m_native) == null) return false; return *((byte*)(CModelSelBool*)m_native + 9) != 0;}
			set {if (((CModelSelBool*)m_native) != null) *(bool*)((byte*)(CModelSelBool*)m_native + 9) = value;} }
		/// <summary>
		/// Only the disposing path frees anything: Dispose(false) leaves both the native block and
		/// the handle untouched.
		/// </summary>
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
