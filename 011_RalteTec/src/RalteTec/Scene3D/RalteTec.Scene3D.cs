/*
 * Holds the result of a 3D snap in SnapStru and wraps a native CG3DSnaptor pointer in
 * SnaptorHandle. While _bFree is true, the handle releases the pointer by calling Module1.dyu and
 * then Module1.delete. Attach and Dispose both release this way, and Detach gives the pointer back
 * without releasing it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Scene3D;
using Microsoft.VisualC;

namespace RalteTec.Scene3D
{
	public class SnapStru
	{
		public bool bSuccess;

		public ModelInfo modelInfo;

		public Dot3D snapDot;

		public SnapType3D snapType;

		public object Tag;

		/// <summary>
		/// Starts as a failed snap with snapType Snaptor3DNone, so check bSuccess before reading
		/// snapDot or modelInfo.
		/// </summary>
		public SnapStru()
		{
			bSuccess = false;
			modelInfo = null;
			snapDot = null;
			snapType = SnapType3D.Snaptor3DNone;
			Tag = null;
		}
	}
}
internal class SnaptorHandle : IDisposable
{
	private unsafe CG3DSnaptor* _ptr;

	private bool _bFree;

	public unsafe SnaptorHandle()
	{
		_ptr = null;
		// Every release path except the one inside Attach checks this flag.
		_bFree = true;
	}

	private unsafe void FinalizeNative()
	{
		CG3DSnaptor* ptr;
		if (_bFree)
		{
			CG3DSnaptor* ptr2 = _ptr;
			if (ptr2 != null)
			{
				ptr = ptr2;
				Module1.dyu(ptr);
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	private unsafe void DestroyNative()
	{
		CG3DSnaptor* ptr;
		if (_bFree)
		{
			CG3DSnaptor* ptr2 = _ptr;
			if (ptr2 != null)
			{
				ptr = ptr2;
				Module1.dyu(ptr);
				Module1.delete(ptr);
				_ptr = null;
			}
		}
	}

	[SpecialName]
	public unsafe SnaptorHandle op_Assign(CG3DSnaptor* t)
	{
		Attach(t);
		return this;
	}

	[SpecialName]
	public static unsafe CG3DSnaptor* op_MemberSelection(SnaptorHandle an)
	{
		return an._ptr;
	}

	public static unsafe implicit operator CG3DSnaptor*(SnaptorHandle an)
	{
		return an._ptr;
	}

	public unsafe CG3DSnaptor* Detach()
	{
		CG3DSnaptor* ptr = _ptr;
		// Clearing the field keeps a later Dispose or Attach from releasing the returned pointer,
		// so the caller takes it over.
		_ptr = null;
		return ptr;
	}

	public unsafe void Attach(CG3DSnaptor* t)
	{
		CG3DSnaptor* ptr;
		// A null argument only clears the field, and the old pointer is not released.
		if (t != null)
		{
			CG3DSnaptor* ptr2 = _ptr;
			// Reattaching the pointer already held does nothing, so it is never deleted and then
			// stored again.
			if (ptr2 != t)
			{
				ptr = ptr2;
				if (ptr != null)
				{
					Module1.dyu(ptr);
					Module1.delete(ptr);
				}
				_ptr = t;
			}
		}
		else
		{
			_ptr = null;
		}
	}

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool ifDisposing)
	{
		if (ifDisposing)
		{
            if (_bFree)
			{
				CG3DSnaptor* ptr;
				CG3DSnaptor* ptr2 = _ptr;
				if (ptr2 != null)
				{
					ptr = ptr2;
					Module1.dyu(ptr);
					Module1.delete(ptr);
					_ptr = null;
				}
			}
		}
		else
		{
			FinalizeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
