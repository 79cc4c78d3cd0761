/*
 * Holds a native position of three doubles, X, Y and Z at offsets 0, 8 and 16, allocated at
 * construction and deleted on Dispose. While the object exists, the properties read and write it
 * directly. After it is released, getters return -1.0 and setters are ignored.
 */
namespace RalteTec.Geologic.Model.VolumeModel;

using System;

public class GeoPositionInfo : IDisposable
{
	private readonly GeoPositionHandle m_native;

	public unsafe GeoPositionInfo()
	{
		m_native = new GeoPositionHandle();
		m_native.Attach((GeoPosition*)Module1.@new(sizeof(GeoPosition)));
	}

	private unsafe void ReleaseNative()
	{
		if ((GeoPosition*)m_native != null)
		{
			NativeInterop.delete((GeoPosition*)m_native);
			// Clearing the handle after delete makes a second disposal skip the delete and makes
			// later reads fall back to -1.0.
			m_native.Attach(null);
		}
	}

	public unsafe nint Handle
	{
		get
		{
			// Raw native pointer for passing to native code; it is zero once ReleaseNative has
			// run.
			return new IntPtr((GeoPosition*)m_native);
		}
	}

	public unsafe double MX
	{
		get
		{
			if ((GeoPosition*)m_native == null)
			{
				// -1.0 marks a missing object, so a real coordinate of -1 cannot be told apart
				// from it by this getter alone.
				return -1.0;
			}
			return *(double*)GeoPositionHandle.op_MemberSelection(m_native);
		}
		set
		{
			if ((GeoPosition*)m_native != null)
			{
				*(double*)GeoPositionHandle.op_MemberSelection(m_native) = value;
			}
		}
	}

	public unsafe double MY
	{
		get
		{
			if ((GeoPosition*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoPositionHandle.op_MemberSelection(m_native) + 8);
		}
		set
		{
			if ((GeoPosition*)m_native != null)
			{
				*(double*)((nint)GeoPositionHandle.op_MemberSelection(m_native) + 8) = value;
			}
		}
	}

	public unsafe double MZ
	{
		get
		{
			if ((GeoPosition*)m_native == null)
			{
				return -1.0;
			}
			return *(double*)((nint)GeoPositionHandle.op_MemberSelection(m_native) + 16);
		}
		set
		{
			if ((GeoPosition*)m_native != null)
			{
				*(double*)((nint)GeoPositionHandle.op_MemberSelection(m_native) + 16) = value;
			}
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			// The handle wrapper is disposed in finally, so it is released even if the native
			// delete throws.
			try
			{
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
