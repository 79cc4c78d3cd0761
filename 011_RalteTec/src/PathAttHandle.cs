/*
 * Owns one Geo_PathAtt_Stru pointer, ended through Module1.delete. A non-null pointer different
 * from the current one replaces it after the old one is deleted, and null just clears the field.
 * Disposal deletes only while _bFree is true, then nulls the field so repeated disposal does
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class PathAttHandle : IDisposable
{
	private unsafe Geo_PathAtt_Stru* _ptr;
	private bool _bFree;

	public unsafe PathAttHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	private unsafe void FinalRelease()
	{
		if (this._bFree)
		{
			Geo_PathAtt_Stru* ptr = this._ptr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				this._ptr = null;
			}
		}
	}

	[SpecialName]
	public unsafe PathAttHandle op_Assign(Geo_PathAtt_Stru* t)
	{
		if (t != null)
		{
			Geo_PathAtt_Stru* ptr = this._ptr;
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
	public static unsafe Geo_PathAtt_Stru* op_MemberSelection(PathAttHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// Read-only view of the stored pointer, the same value op_MemberSelection and the implicit
	/// conversion return. Ownership stays with the handle.
	/// </summary>
	public unsafe Geo_PathAtt_Stru* Pointer => this._ptr;

	public static unsafe implicit operator Geo_PathAtt_Stru*(PathAttHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// Hands the pointer out and nulls the field, so a later Attach or Dispose will not delete that
	/// object.
	/// </summary>
	public unsafe Geo_PathAtt_Stru* Detach()
	{
		Geo_PathAtt_Stru* result = this._ptr;
		this._ptr = null;
		return result;
	}

	public unsafe void Attach(Geo_PathAtt_Stru* t)
	{
		if (t != null)
		{
			Geo_PathAtt_Stru* ptr = this._ptr;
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
				Geo_PathAtt_Stru* ptr = this._ptr;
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
