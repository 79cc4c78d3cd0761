/*
 * Owns one native CBaseLayAttStru pointer. Attach and op_Assign swap in a new pointer and release
 * the old one, Detach gives the pointer up without releasing it, and Dispose or ReleasePointer
 * release it when _bFree is set.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;

internal class LayAttributeHandle : IDisposable
{
	private unsafe CBaseLayAttStru* _ptr;

	/// <summary>
	/// Starts true and gates only the release done by Dispose and ReleasePointer; Attach releases a
	/// replaced pointer regardless.
	/// </summary>
	private bool _bFree;

	public unsafe LayAttributeHandle()
	{
		this._ptr = (CBaseLayAttStru*)null;
		this._bFree = true;
	}

	private unsafe void ReleasePointer()
	{
		if (this._bFree)
		{
			CBaseLayAttStru* ptr = this._ptr;
			if (ptr != (CBaseLayAttStru*)null)
			{
				CBaseLayAttStru* ptr2 = ptr;
				// Each release runs bkd on the object before delete, then nulls the field so a
				// repeated call finds null and does nothing.
				Module1.bkd(ptr2);
				Module1.delete(ptr2);
				this._ptr = (CBaseLayAttStru*)null;
			}
		}
	}

	public unsafe LayAttributeHandle op_Assign(CBaseLayAttStru* t)
	{
		this.Attach(t);
		return this;
	}

	public unsafe static CBaseLayAttStru* op_MemberSelection(LayAttributeHandle an)
	{
		return an._ptr;
	}

	public unsafe static implicit operator CBaseLayAttStru*(LayAttributeHandle an)
	{
		return an._ptr;
	}

	public unsafe CBaseLayAttStru* Detach()
	{
		CBaseLayAttStru* result = this._ptr;
		this._ptr = (CBaseLayAttStru*)null;
		return result;
	}

	public unsafe void Attach(CBaseLayAttStru* t)
	{
		if (t != (CBaseLayAttStru*)null)
		{
			CBaseLayAttStru* ptr = this._ptr;
			// Attaching the pointer already held skips the release: Attach(p) twice leaves _ptr ==
			// p with nothing freed.
			if (ptr != t)
			{
				CBaseLayAttStru* ptr2 = ptr;
				if (ptr2 != (CBaseLayAttStru*)null)
				{
					Module1.bkd(ptr2);
					Module1.delete(ptr2);
				}
				this._ptr = t;
			}
		}
		else
		{
			// A null argument only clears the field; the old pointer is not passed to bkd or
			// delete.
			this._ptr = (CBaseLayAttStru*)null;
		}
	}

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				CBaseLayAttStru* ptr = this._ptr;
				if (ptr != (CBaseLayAttStru*)null)
				{
					CBaseLayAttStru* ptr2 = ptr;
					Module1.bkd(ptr2);
					Module1.delete(ptr2);
					this._ptr = (CBaseLayAttStru*)null;
				}
			}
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
