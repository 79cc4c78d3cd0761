/*
 * Holds a native range of six doubles, allocated with sizeof(GeoRange) at construction and deleted
 * through ReleaseNative on Dispose. The layout interleaves each axis's bounds: MinX 0, MaxX 8,
 * MinY 16, MaxY 24, MinZ 32, MaxZ 40. Getters return -1.0 and setters do nothing once the object
 * is released.
 */
namespace RalteTec.Geologic.Model.VolumeModel;

using System;

public class GeoRangeInfo : IDisposable
{
	private readonly GeoRangeHandle m_native;

	public unsafe GeoRangeInfo()
	{
		m_native = new GeoRangeHandle();
		m_native.Attach((GeoRange*)Module1.@new(sizeof(GeoRange)));
	}

	private unsafe void ReleaseNative()
	{
		if ((GeoRange*)m_native != null)
		{
			NativeInterop.delete((GeoRange*)m_native);
			// Clearing the pointer after delete keeps a repeated Dispose from deleting twice and
			// turns every later getter into a -1.0 return.
			m_native.Attach(null);
		}
	}

	public unsafe nint Handle
	{
		get
		{
			// Raw native pointer for passing to native code; it is zero after release.
			return new IntPtr((GeoRange*)m_native);
		}
	}

	public unsafe double MaxX
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				// -1.0 stands for no native object, so a genuine bound of -1 looks the same. No
				// check ties MaxX to MinX, so a MaxX below MinX is stored as given.
				return -1.0;
			}
			return *(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 8);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 8) = value;
			}
		}
	}

	public unsafe double MaxY
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 24);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 24) = value;
			}
		}
	}

	public unsafe double MaxZ
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 40);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 40) = value;
			}
		}
	}

	public unsafe double MinX
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				return -1.0;
			}
			// MinX sits at offset 0, read through the member-selection pointer with no added
			// offset.
			return *(double*)GeoRangeHandle.op_MemberSelection(m_native);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)GeoRangeHandle.op_MemberSelection(m_native) = value;
			}
		}
	}

	public unsafe double MinY
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 16);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 16) = value;
			}
		}
	}

	public unsafe double MinZ
	{
		get
		{
			if ((GeoRange*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 32);
		}
		set
		{
			if ((GeoRange*)m_native != null)
			{
				*(double*)((nint)GeoRangeHandle.op_MemberSelection(m_native) + 32) = value;
			}
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				// The native delete runs first, and the handle is disposed in finally so the
				// wrapper is released even if delete throws.
				ReleaseNative();
			}
			finally
			{
				((IDisposable)m_native).Dispose();
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
