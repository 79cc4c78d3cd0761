/*
 * Holds one native CTempTopoCls pointer and releases it by calling Module1.eaf and then
 * Module1.delete on it. Attach swaps in a new pointer and releases the old one. Detach hands the
 * pointer back without releasing it. Dispose releases whatever is held and clears the field, so a
 * second call does nothing.
 */
using System;
using System.Windows.Forms;
using System.Xml.Schema;

using System.Runtime.InteropServices;


internal class TempTopoPointer : IDisposable
{
	private unsafe CTempTopoCls* _ptr;

	private bool _bFree;

	public unsafe TempTopoPointer()
	{
		_ptr = null;
		_bFree = true;
	}

	private unsafe void ReleaseOnFinalize()
	{
		if (_bFree)
		{
			CTempTopoCls* ptr = _ptr;
			if (ptr != null)
			{
				Module1.eaf(ptr);
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	private unsafe void ReleaseOnDestroy()
	{
		if (_bFree)
		{
			CTempTopoCls* ptr = _ptr;
			if (ptr != null)
			{
				Module1.eaf(ptr);
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	public unsafe TempTopoPointer op_Assign(CTempTopoCls* t)
	{
		Attach(t);
		return this;
	}

	public static unsafe CTempTopoCls* op_MemberSelection(TempTopoPointer an)
	{
		return an._ptr;
	}

	public unsafe static implicit operator CTempTopoCls*(TempTopoPointer an)
	{
		return an._ptr;
	}

	public unsafe CTempTopoCls* Detach()
	{
		// The caller takes ownership here, and clearing the field keeps Dispose from releasing the
		// pointer.
		CTempTopoCls* ptr = _ptr;
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(CTempTopoCls* t)
	{
		if (t == null)
		{
			_ptr = null;
			return;
		}
		CTempTopoCls* ptr = _ptr;
		// Attaching the pointer already held must stop here, or it would be released and then
		// kept.
		if (ptr == t)
		{
			return;
		}
		if (ptr != null)
		{
			Module1.eaf(ptr);
			Module1.delete(ptr);
		}
		_ptr = t;
	}

	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (_bFree)
			{
				CTempTopoCls* ptr = _ptr;
				if (ptr != null)
				{
					Module1.eaf(ptr);
					Module1.delete(ptr);
					_ptr = null;
				}
			}
			return;
		}
		ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
