/*
 * Owns one native CRSection object through a raw pointer and releases it with Module1.ead followed
 * by Module1.delete. Attach and op_Assign take in a new object and release a different one held
 * before, while Detach returns it unreleased. The implicit conversion and op_MemberSelection
 * expose the pointer without giving up ownership. Both Dispose paths release the object only when
 * _bFree is set, which the constructor always does.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class SectionHandle : IDisposable
{
	private unsafe CRSection* _ptr;

	private bool _bFree;

	public unsafe SectionHandle()
	{
		_ptr = null;
		_bFree = true;
	}

	private unsafe void FreeOnFinalize()
	{
		if (_bFree)
		{
			CRSection* ptr = _ptr;
			if (ptr != null)
			{
				CRSection* ptr2 = ptr;
				Module1.ead(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	private unsafe void FreeOnDestroy()
	{
		if (_bFree)
		{
			CRSection* ptr = _ptr;
			if (ptr != null)
			{
				CRSection* ptr2 = ptr;
				Module1.ead(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	[SpecialName]
	public unsafe SectionHandle op_Assign(CRSection* t)
	{
		Attach(t);
		return this;
	}

	[SpecialName]
	public static unsafe CRSection* op_MemberSelection(SectionHandle an)
	{
		return an._ptr;
	}

	public static unsafe implicit operator CRSection*(SectionHandle an)
	{
		return an._ptr;
	}

	public unsafe CRSection* Detach()
	{
		CRSection* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(CRSection* t)
	{
		if (t != null)
		{
			CRSection* ptr = _ptr;
			// Re-attaching the current pointer does nothing, so it is not freed while kept.
			if (ptr != t)
			{
				CRSection* ptr2 = ptr;
				if (ptr2 != null)
				{
					Module1.ead(ptr2);
					Module1.delete(ptr2);
				}
				_ptr = t;
			}
		}
		else
		{
			// A null argument clears the field without releasing the previous object.
			_ptr = null;
		}
	}

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (!disposing)
		{
			FreeOnFinalize();
			return;
		}
		// Setting _ptr to null after release keeps a second Dispose from freeing the same object
		// twice.
		if (_bFree)
		{
			CRSection* ptr = _ptr;
			if (ptr != null)
			{
				CRSection* ptr2 = ptr;
				Module1.ead(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
