/*
 * Holds one native CMdlBoreHole pointer for managed callers, converts implicitly to the raw
 * pointer and attaches a new one through op_Assign; Dispose goes through ReleasePointer in both
 * branches.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;

internal partial class BoreHoleHandle : IDisposable
{
	private unsafe CMdlBoreHole* _ptr;

	private bool _bFree;

	public unsafe BoreHoleHandle()
	{
		this._ptr = (CMdlBoreHole*)null;
		this._bFree = true;
	}

	public unsafe BoreHoleHandle op_Assign(CMdlBoreHole* t)
	{
		this.Attach(t);
		return this;
	}

	public unsafe static CMdlBoreHole* op_MemberSelection(BoreHoleHandle an)
	{
		return an._ptr;
	}

	public unsafe static implicit operator CMdlBoreHole*(BoreHoleHandle an)
	{
		return an._ptr;
	}

	public unsafe CMdlBoreHole* Detach()
	{
		// Detach returns the held pointer and nulls the field, so the caller takes it over and a
		// later Dispose no longer reaches it.
		CMdlBoreHole* result = this._ptr;
		this._ptr = (CMdlBoreHole*)null;
		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleasePointer();
		}
		else
		{
			this.ReleasePointer();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
