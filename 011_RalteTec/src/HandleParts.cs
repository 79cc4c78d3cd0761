using System;

/// <summary>
/// The release half of the owning handles whose other part is in their own files: Attach replaces the held
/// object (deleting the old one unless it is the same), the release methods delete it while the handle owns it.
/// </summary>
internal partial class BoreHoleHandle
{
	public unsafe void Attach(CMdlBoreHole* t)
	{
		if (t != this._ptr)
			this.ReleasePointer();
		this._ptr = t;
	}

	/// <summary>Frees the layer array (start pointer at 80) and then the borehole itself.</summary>
	private unsafe void ReleasePointer()
	{
		CMdlBoreHole* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.delete((uint)(*(int*)((byte*)ptr + 80)));
			Module1.delete(ptr);
			this._ptr = null;
		}
	}
}

internal partial class ClrTblDataHolder
{
	public unsafe void Attach(ClrTblData* t)
	{
		if (t != this._ptr)
			this.Release();
		this._ptr = t;
	}

	private unsafe void Release()
	{
		ClrTblData* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.delete(ptr);
			this._ptr = null;
		}
	}
}

internal partial class GeoObjClsHandle
{
	public unsafe void Attach(CGeoObjCls* t)
	{
		if (t != this._ptr)
			this.Release();
		this._ptr = t;
	}

	private unsafe void Release()
	{
		CGeoObjCls* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.Close(ptr);
			Module1.delete(ptr);
			this._ptr = null;
		}
	}

	private void FinalRelease()
	{
		this.Release();
	}
}

internal partial class HistogramInfoHandle
{
	public unsafe void Attach(CGeoHistogramInfo* t)
	{
		if (t != this._ptr)
			this.Release();
		this._ptr = t;
	}

	private unsafe void Release()
	{
		CGeoHistogramInfo* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.GetHistogramClose(ptr);
			Module1.delete(ptr);
			this._ptr = null;
		}
	}

	private void FinalRelease()
	{
		this.Release();
	}
}

internal partial class MappingCfgHandle
{
	public unsafe void Attach(CGeoMappingCfg* t)
	{
		if (t != this._ptr)
			this.Release();
		this._ptr = t;
	}

	private unsafe void Release()
	{
		CGeoMappingCfg* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.CloseGMPC(ptr);
			Module1.delete(ptr);
			this._ptr = null;
		}
	}

	private void FinalRelease()
	{
		this.Release();
	}
}

internal unsafe partial class NativeBHDataPtr
{
	public void Attach(Geo_TBHData* t)
	{
		if (t != this._ptr)
			this.FreeNative();
		this._ptr = t;
	}

	private void FreeNative()
	{
		Geo_TBHData* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.delete(ptr);
			this._ptr = null;
		}
	}
}

internal partial class SectFrameDataHandle
{
	public unsafe void Attach(Geo_SECTFRAMEDATA* t)
	{
		if (t != this._ptr)
			this.ReleasePointer();
		this._ptr = t;
	}

	/// <summary>Destroys the two filter string vectors and frees the frame data.</summary>
	private unsafe void ReleasePointer()
	{
		Geo_SECTFRAMEDATA* ptr = this._ptr;
		if (this._bFree && ptr != null)
		{
			Module1.cqi(&ptr->m_FilterAtt);
			Module1.cqi(&ptr->m_FilterBd);
			Module1.delete(ptr);
			this._ptr = null;
		}
	}
}
