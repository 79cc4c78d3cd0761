/*
 * Owns one CModelSelBool pointer and frees it with Module1.delete. Attach and op_Assign share one
 * replace rule, while op_MemberSelection and the implicit conversion only read the pointer. Detach
 * gives the pointer up. Dispose deletes it when _bFree is set and the pointer is non-null, then
 * nulls the field so a second Dispose does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class ModelSelBoolHandle : IDisposable
{
	private unsafe CModelSelBool* _ptr;
	private bool _bFree;

	public unsafe ModelSelBoolHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	private unsafe void FinalRelease()
	{
		if (this._bFree)
		{
			CModelSelBool* ptr = this._ptr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				this._ptr = null;
			}
		}
	}

	/// <summary>
	/// Same rule as Attach. Holding A and assigning B deletes A and keeps B, and assigning A again
	/// changes nothing. Assigning null clears the field without calling delete.
	/// </summary>
	[SpecialName]
	public unsafe ModelSelBoolHandle op_Assign(CModelSelBool* t)
	{
		if (t != null)
		{
			CModelSelBool* ptr = this._ptr;
			if (ptr != t)
			{
				Module1.delete(ptr);
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
		return this;
	}

	[SpecialName]
	public static unsafe CModelSelBool* op_MemberSelection(ModelSelBoolHandle an)
	{
		return an._ptr;
	}

	public static unsafe implicit operator CModelSelBool*(ModelSelBoolHandle an)
	{
		return an._ptr;
	}

	public unsafe CModelSelBool* Detach()
	{
		CModelSelBool* result = this._ptr;
		this._ptr = null;
		return result;
	}

	public unsafe void Attach(CModelSelBool* t)
	{
		if (t != null)
		{
			CModelSelBool* ptr = this._ptr;
			if (ptr != t)
			{
				Module1.delete(ptr);
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
	}

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				CModelSelBool* ptr = this._ptr;
				if (ptr != null)
				{
					Module1.delete(ptr);
					this._ptr = null;
				}
			}
		}
		else
		{
			this.FinalRelease();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
