/*
 * Holds a single CGeoHistogramInfo pointer for managed code. op_Assign delegates to Attach and
 * returns the same handle for chaining, and op_MemberSelection exposes the raw pointer. An
 * explicit Dispose releases through Release and then suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class HistogramInfoHandle : IDisposable
{
	private unsafe CGeoHistogramInfo* _ptr;
	private bool _bFree;

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.Release();
			return;
		}
		this.FinalRelease();
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	public unsafe HistogramInfoHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	[SpecialName]
	public unsafe HistogramInfoHandle op_Assign(CGeoHistogramInfo* t)
	{
		this.Attach(t);
		return this;
	}

	[SpecialName]
	public static unsafe CGeoHistogramInfo* op_MemberSelection(HistogramInfoHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// After this call the handle holds null and the returned pointer belongs to the caller.
	/// </summary>
	public unsafe CGeoHistogramInfo* Detach()
	{
		CGeoHistogramInfo* result = this._ptr;
		this._ptr = null;
		return result;
	}
}
