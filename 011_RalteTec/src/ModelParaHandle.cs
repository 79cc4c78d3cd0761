/*
 * Owns one native tagNewModelPara_ pointer with the same Attach, Detach and Dispose pattern as the
 * other handles. Here release calls Module1.delete alone, with no bkd step, and op_Assign repeats
 * Attach's logic inline instead of calling it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;

internal class ModelParaHandle : IDisposable
{
	private unsafe tagNewModelPara_* _ptr;

	/// <summary>
	/// Starts true and is checked only by ReleasePointer and Dispose, not by op_Assign or Attach.
	/// </summary>
	private bool _bFree;

	public unsafe ModelParaHandle()
	{
		this._ptr = (tagNewModelPara_*)null;
		this._bFree = true;
	}

	private unsafe void ReleasePointer()
	{
		if (this._bFree)
		{
			tagNewModelPara_* ptr = this._ptr;
			if (ptr != (tagNewModelPara_*)null)
			{
				Module1.delete(ptr);
				this._ptr = (tagNewModelPara_*)null;
			}
		}
	}

	public unsafe ModelParaHandle op_Assign(tagNewModelPara_* t)
	{
		if (t != (tagNewModelPara_*)null)
		{
			tagNewModelPara_* ptr = this._ptr;
			// When t equals the held pointer nothing changes; otherwise the old pointer is deleted
			// before t is stored.
			if (ptr != t)
			{
				Module1.delete(ptr);
				this._ptr = t;
			}
		}
		else
		{
			// Assigning null drops the held pointer without deleting it.
			this._ptr = (tagNewModelPara_*)null;
		}
		return this;
	}

	public unsafe static tagNewModelPara_* op_MemberSelection(ModelParaHandle an)
	{
		return an._ptr;
	}

	public unsafe static implicit operator tagNewModelPara_*(ModelParaHandle an)
	{
		return an._ptr;
	}

	public unsafe tagNewModelPara_* Detach()
	{
		tagNewModelPara_* result = this._ptr;
		this._ptr = (tagNewModelPara_*)null;
		return result;
	}

	public unsafe void Attach(tagNewModelPara_* t)
	{
		if (t != (tagNewModelPara_*)null)
		{
			tagNewModelPara_* ptr = this._ptr;
			if (ptr != t)
			{
				Module1.delete(ptr);
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = (tagNewModelPara_*)null;
		}
	}

	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				tagNewModelPara_* ptr = this._ptr;
				if (ptr != (tagNewModelPara_*)null)
				{
					Module1.delete(ptr);
					// Nulling after delete makes a second Dispose a no-op.
					this._ptr = (tagNewModelPara_*)null;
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
