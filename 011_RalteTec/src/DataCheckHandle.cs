/*
 * Owns one native CPRBDataCheckDLL object through a raw pointer and releases it by calling
 * Module1.eae and then Module1.delete on it. Attach or op_Assign hands it an object and releases
 * any different one held before, Detach gives the object back without releasing it, and Dispose
 * releases what is still held and sets the pointer to null so a second call does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class DataCheckHandle : IDisposable
{
	private unsafe CPRBDataCheckDLL* _ptr;

	private bool _bFree;

	private unsafe void FreeOnFinalize()
	{
		if (_bFree)
		{
			CPRBDataCheckDLL* ptr = _ptr;
			if (ptr != null)
			{
				CPRBDataCheckDLL* ptr2 = ptr;
				Module1.eae(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
		}
	}

	private unsafe void FreeOnDestroy()
	{
		if (_bFree)
		{
			CPRBDataCheckDLL* ptr = _ptr;
			if (ptr != null)
			{
				CPRBDataCheckDLL* ptr2 = ptr;
				Module1.eae(ptr2);
				Module1.delete(ptr2);
				_ptr = null;
			}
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
			CPRBDataCheckDLL* ptr = _ptr;
			if (ptr != null)
			{
				CPRBDataCheckDLL* ptr2 = ptr;
				Module1.eae(ptr2);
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

	public unsafe DataCheckHandle()
	{
		_ptr = null;
		_bFree = true;
	}

	[SpecialName]
	public unsafe DataCheckHandle op_Assign(CPRBDataCheckDLL* t)
	{
		Attach(t);
		return this;
	}

	/// <summary>
	/// The caller takes over the returned object; a later Dispose sees null and releases nothing.
	/// </summary>
	public unsafe CPRBDataCheckDLL* Detach()
	{
		CPRBDataCheckDLL* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(CPRBDataCheckDLL* t)
	{
		if (t != null)
		{
			CPRBDataCheckDLL* ptr = _ptr;
			// Attaching the pointer already held is skipped, so that object is not released while
			// still in use.
			if (ptr != t)
			{
				CPRBDataCheckDLL* ptr2 = ptr;
				if (ptr2 != null)
				{
					Module1.eae(ptr2);
					Module1.delete(ptr2);
				}
				_ptr = t;
			}
		}
		else
		{
			_ptr = null;
		}
	}
}
