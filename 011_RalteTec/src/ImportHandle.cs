/*
 * Owns one native CBHImport object through a raw pointer and releases it with Module1.ecj followed
 * by Module1.delete. Objects come in through Attach or op_Assign and go out without release
 * through Detach. The implicit conversion and op_MemberSelection give callers the raw pointer
 * while ownership stays here. Dispose releases the object and sets the pointer to null, so
 * repeated disposal is harmless.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class ImportHandle : IDisposable
{
	private unsafe CBHImport* _ptr;

	private bool _bFree;

	public unsafe ImportHandle()
	{
		_ptr = null;
		_bFree = true;
	}

	private unsafe void FreeOnFinalize()
	{
		if (_bFree)
		{
			CBHImport* ptr = _ptr;
			if (ptr != null)
			{
				CBHImport* ptr2 = ptr;
				Module1.ecj(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	private unsafe void FreeOnDestroy()
	{
		if (_bFree)
		{
			CBHImport* ptr = _ptr;
			if (ptr != null)
			{
				CBHImport* ptr2 = ptr;
				Module1.ecj(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	[SpecialName]
	public unsafe ImportHandle op_Assign(CBHImport* t)
	{
		Attach(t);
		return this;
	}

	[SpecialName]
	public static unsafe CBHImport* op_MemberSelection(ImportHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// The pointer stays owned by this handle, so it must not be used after Dispose or Attach
	/// replaces it.
	/// </summary>
	public static unsafe implicit operator CBHImport*(ImportHandle an)
	{
		return an._ptr;
	}

	public unsafe CBHImport* Detach()
	{
		CBHImport* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(CBHImport* t)
	{
		if (t != null)
		{
			CBHImport* ptr = _ptr;
			if (ptr != t)
			{
				CBHImport* ptr2 = ptr;
				if (ptr2 != null)
				{
					Module1.ecj(ptr2);
					Module1.delete(ptr2);
				}
				_ptr = t;
			}
		}
		else
		{
			// Passing null only clears the field; the object held before is not released here.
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
		if (_bFree)
		{
			CBHImport* ptr = _ptr;
			if (ptr != null)
			{
				CBHImport* ptr2 = ptr;
				Module1.ecj(ptr2);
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
