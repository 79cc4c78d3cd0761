/*
 * Managed owner of one CGeoObjCls pointer that starts null with _bFree set. Assignment goes
 * through Attach, Dispose(true) goes through Release and Dispose(false) goes through FinalRelease.
 * Finalization is suppressed after an explicit Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class GeoObjClsHandle : IDisposable
{
	private unsafe CGeoObjCls* _ptr;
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

	public unsafe GeoObjClsHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	[SpecialName]
	public unsafe GeoObjClsHandle op_Assign(CGeoObjCls* t)
	{
		this.Attach(t);
		return this;
	}

	[SpecialName]
	public static unsafe CGeoObjCls* op_MemberSelection(GeoObjClsHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// The field is cleared before returning, so the handle then holds null and the caller takes
	/// over the object.
	/// </summary>
	public unsafe CGeoObjCls* Detach()
	{
		CGeoObjCls* result = this._ptr;
		this._ptr = null;
		return result;
	}
}
