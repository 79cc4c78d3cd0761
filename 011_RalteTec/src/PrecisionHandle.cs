/*
 * Keeps one D_PRECISION pointer and ends its lifetime with Module1.delete. op_Assign and Attach
 * replace it, Detach releases ownership, and both Dispose paths delete only while _bFree is true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class PrecisionHandle : IDisposable
{
	private unsafe D_PRECISION* _ptr;
	private bool _bFree;

	public unsafe PrecisionHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	private unsafe void FinalRelease()
	{
		if (this._bFree)
		{
			D_PRECISION* ptr = this._ptr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				this._ptr = null;
			}
		}
	}

	[SpecialName]
	public unsafe PrecisionHandle op_Assign(D_PRECISION* t)
	{
		if (t != null)
		{
			D_PRECISION* ptr = this._ptr;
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
	public static unsafe D_PRECISION* op_MemberSelection(PrecisionHandle an)
	{
		return an._ptr;
	}

	public unsafe D_PRECISION* Pointer => this._ptr;

	public static unsafe implicit operator D_PRECISION*(PrecisionHandle an)
	{
		return an._ptr;
	}

	public unsafe D_PRECISION* Detach()
	{
		D_PRECISION* result = this._ptr;
		this._ptr = null;
		return result;
	}

	/// <summary>
	/// Holding P1 and attaching P2 deletes P1 and stores P2. Attaching P1 while holding P1 is a
	/// no-op, and null empties the handle without deleting.
	/// </summary>
	public unsafe void Attach(D_PRECISION* t)
	{
		if (t != null)
		{
			D_PRECISION* ptr = this._ptr;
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

	/// <summary>
	/// Both branches delete only for a non-null pointer with _bFree true and then null the field.
	/// The explicit branch repeats inline what FinalRelease does.
	/// </summary>
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				D_PRECISION* ptr = this._ptr;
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
