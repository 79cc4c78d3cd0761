/*
 * Managed holders for native structs. FileFldFlgSt allocates a FileFldFlgStruct and exposes two of
 * its string fields as properties that convert between managed strings and native sbyte buffers.
 * The four handle classes share one shape: a private pointer _ptr that starts null; Attach or
 * op_Assign to take ownership of a new pointer and release the old one; Detach to hand the pointer
 * back without freeing it; an implicit conversion and op_MemberSelection to read it; and Dispose
 * to release it. They differ only in how they release: Module1.egp then delete, delete alone, or
 * Module1.dit with 1u.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
namespace RalteTec.Geologic.Model.TraitModel
{
    /// <summary>
    /// Wraps a native FileFldFlgStruct, made with the wrapper. m_obj is a raw pointer that this class
    /// never frees.
    /// </summary>
    public unsafe class FileFldFlgSt
    {
        /// <summary>
        /// Public, so callers can hand the native struct straight to native code; every property
        /// checks it for null before dereferencing it.
        /// </summary>
        public FileFldFlgStruct* m_obj;

        public FileFldFlgSt()
        {
            // The block size is sizeof(FileFldFlgStruct), so it matches the native layout; the
            // constructor sets no fields.
            m_obj = (FileFldFlgStruct*)Module1.@new(sizeof(FileFldFlgStruct));
        }

        public string strFileName
        {
            set
            {
                // A null value or a null m_obj leaves the field as it is; otherwise the field is
                // pointed at a freshly converted native string.
                if (m_obj != null && value != null)
                    m_obj->strFileName = Module1.ManagedString2UnmanagedStringA(value);
            }
            get
            {
                // The getter converts the stored native string back each time it is read; a null
                // m_obj gives null.
                return (m_obj != null) ? Module1.UnManagedString2ManagedStringA(m_obj->strFileName) : null;
            }
        }

        public string lFldName
        {
            set
            {
                // Follows the same rules as strFileName, applied to the lFldName field.
                if (m_obj != null && value != null)
                    m_obj->lFldName = Module1.ManagedString2UnmanagedStringA(value);
            }
            get
            {
                return (m_obj != null) ? Module1.UnManagedString2ManagedStringA(m_obj->lFldName) : null;
            }
        }


    }
}
internal class MapImportHandle
    : IDisposable
{
    /// <summary>
    /// The owned native object, or null when the handle is empty; it is released with Module1.egp
    /// followed by Module1.delete.
    /// </summary>
    private unsafe G3DMapImport* _ptr;

    /// <summary>
    /// Set to true in the constructor and tested before each release in ReleaseOnFinalize,
    /// ReleaseOnDestroy and Dispose; Attach does not test it.
    /// </summary>
    private bool _bFree;

    public unsafe MapImportHandle()
    {
        this._ptr = null;
        this._bFree = true;
    }

    /// <summary>
    /// Used by Dispose(false). It nulls _ptr after releasing, so a second call does nothing.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        if (this._bFree)
        {
            G3DMapImport* uptr = this._ptr;
            if (uptr != null)
            {
                Module1.egp(uptr);
                Module1.delete(uptr);
                this._ptr = null;
            }
        }
    }

    private unsafe void ReleaseOnDestroy()
    {
        if (this._bFree)
        {
            G3DMapImport* uptr = this._ptr;
            if (uptr != null)
            {
                Module1.egp(uptr);
                Module1.delete(uptr);
                this._ptr = null;
            }
        }
    }

    /// <summary>
    /// Takes ownership of t through Attach and returns this, so the call can be used as an
    /// expression.
    /// </summary>
    public unsafe MapImportHandle op_Assign(G3DMapImport* t)
    {
        this.Attach(t);
        return this;
    }

    /// <summary>
    /// Returns the raw pointer without giving up ownership; the handle still releases it later.
    /// </summary>
    public static unsafe G3DMapImport* op_MemberSelection(MapImportHandle an)
    {
        G3DMapImport* uptr = an._ptr;
        return(uptr);
    }

    /// <summary>
    /// Lets the handle be passed wherever a G3DMapImport* is expected; the pointer becomes invalid
    /// once the handle releases it.
    /// </summary>
    public unsafe static implicit operator G3DMapImport*(MapImportHandle an)
    {
        return an._ptr;
    }

    /// <summary>
    /// Gives up ownership: _ptr becomes null, so later Dispose or Attach calls will not free the
    /// returned pointer and the caller must release it.
    /// </summary>
    public unsafe G3DMapImport* Detach()
    {
        G3DMapImport* uptr = this._ptr;
        this._ptr = null;
        return uptr;
    }

    /// <summary>
    /// A different non-null t first releases the held object with egp and delete; re-attaching the
    /// same pointer does nothing, so the object is not freed while still held; a null t clears _ptr
    /// without releasing anything.
    /// </summary>
    public unsafe void Attach(G3DMapImport* t)
    {
        if (t != null)
        {
            G3DMapImport* uptr = this._ptr;
            if (uptr != t)
            {
                G3DMapImport* ptr = uptr;
                if (ptr != null)
                {
                    Module1.egp(ptr);
                    Module1.delete(ptr);
                }
                this._ptr = t;
            }
        }
        else
        {
            this._ptr = null;
        }
    }

    /// <summary>
    /// true releases inline; false goes through ReleaseOnFinalize, which has the same effect.
    /// </summary>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            if (this._bFree)
            {
                G3DMapImport* uptr = this._ptr;
                if (uptr != null)
                {
                    Module1.egp(uptr);
                    Module1.delete(uptr);
                    this._ptr = null;
                }
            }
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        // Releases the object now, then tells the runtime to skip finalization for this instance.
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

}

internal class GeoRangeHandle
    : IDisposable
{
    /// <summary>
    /// The owned native GeoRange, released with Module1.delete alone.
    /// </summary>
    private unsafe GeoRange* _ptr;

    private bool _bFree;

    public unsafe GeoRangeHandle()
    {
        this._ptr = null;
        this._bFree = true;
    }

    /// <summary>
    /// Used by Dispose(false): deletes the object and nulls _ptr, so repeated calls do nothing.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        if (this._bFree)
        {
            GeoRange* geoRangePtr = this._ptr;
            if (geoRangePtr != null)
            {
                Module1.delete(geoRangePtr);
                this._ptr = null;
            }
        }
    }

    private unsafe void ReleaseOnDestroy()
    {
        if (this._bFree)
        {
            GeoRange* geoRangePtr = this._ptr;
            if (geoRangePtr != null)
            {
                Module1.delete(geoRangePtr);
                this._ptr = null;
            }
        }
    }

    /// <summary>
    /// The attach rules are inlined here. A different non-null t deletes the current pointer and
    /// stores t. The same pointer is left alone, and a null t clears _ptr without deleting.
    /// </summary>
    public unsafe GeoRangeHandle op_Assign(GeoRange* t)
    {
        if (t != null)
        {
            GeoRange* geoRangePtr = this._ptr;
            if (geoRangePtr != t)
            {
                Module1.delete(geoRangePtr);
                this._ptr = t;
            }
        }
        else
        {
            this._ptr = null;
        }
        return this;
    }

    /// <summary>
    /// Reads the pointer without transferring ownership.
    /// </summary>
    public static unsafe GeoRange* op_MemberSelection(GeoRangeHandle an)
    {
        GeoRange* geoRangePtr = an._ptr;
        return(geoRangePtr);
    }

    public unsafe static implicit operator GeoRange*(GeoRangeHandle an)
    {
        return an._ptr;
    }

    /// <summary>
    /// Returns the pointer and empties the handle, so the caller now owns the object.
    /// </summary>
    public unsafe GeoRange* Detach()
    {
        GeoRange* geoRangePtr = this._ptr;
        this._ptr = null;
        return geoRangePtr;
    }

    /// <summary>
    /// Follows the same ownership rules as op_Assign but returns nothing.
    /// </summary>
    public unsafe void Attach(GeoRange* t)
    {
        if (t != null)
        {
            GeoRange* geoRangePtr = this._ptr;
            if (geoRangePtr != t)
            {
                Module1.delete(geoRangePtr);
                this._ptr = t;
            }
        }
        else
        {
            this._ptr = null;
        }
    }

    /// <summary>
    /// Despite the parameter name, this follows the usual disposing flag: true deletes inline, and
    /// false goes through ReleaseOnFinalize.
    /// </summary>
    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bFreeMemory)
    {
        if (bFreeMemory)
        {
            if (this._bFree)
            {
                GeoRange* geoRangePtr = this._ptr;
                if (geoRangePtr != null)
                {
                    Module1.delete(geoRangePtr);
                    this._ptr = null;
                }
            }
        }
        else
        {
            this.ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}

internal class GeoPositionHandle
	: IDisposable
{
	/// <summary>
	/// Owned native GeoPosition; its ownership rules match GeoRangeHandle, including release with
	/// Module1.delete alone.
	/// </summary>
	private unsafe GeoPosition* _ptr;

	private bool _bFree;

	public unsafe GeoPositionHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	private unsafe void ReleaseOnFinalize()
	{
		if (this._bFree)
		{
			GeoPosition* geoPositionPtr = this._ptr;
			if (geoPositionPtr != null)
			{
				Module1.delete(geoPositionPtr);
				this._ptr = null;
			}
		}
	}

	private unsafe void ReleaseOnDestroy()
	{
		if (this._bFree)
		{
			GeoPosition* geoPositionPtr = this._ptr;
			if (geoPositionPtr != null)
			{
				Module1.delete(geoPositionPtr);
				this._ptr = null;
			}
		}
	}

	/// <summary>
	/// A different non-null t deletes the held object before storing t; null only clears _ptr.
	/// </summary>
	public unsafe GeoPositionHandle op_Assign(GeoPosition* t)
	{
		if (t != null)
		{
			GeoPosition* geoPositionPtr = this._ptr;
			if (geoPositionPtr != t)
			{
				Module1.delete(geoPositionPtr);
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
		return this;
	}

	public static unsafe GeoPosition* op_MemberSelection(GeoPositionHandle an)
	{
		GeoPosition* geoPositionPtr = an._ptr;
		return(geoPositionPtr);
	}

	public unsafe static implicit operator GeoPosition*(GeoPositionHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// After Detach the handle is empty, and the caller is responsible for deleting the returned
	/// pointer.
	/// </summary>
	public unsafe GeoPosition* Detach()
	{
		GeoPosition* geoPositionPtr = this._ptr;
		this._ptr = null;
		return geoPositionPtr;
	}

	public unsafe void Attach(GeoPosition* t)
	{
		if (t != null)
		{
			GeoPosition* geoPositionPtr = this._ptr;
			if (geoPositionPtr != t)
			{
				Module1.delete(geoPositionPtr);
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
	}

	/// <summary>
	/// Both branches end by deleting the object and nulling _ptr.
	/// </summary>
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				GeoPosition* geoPositionPtr = this._ptr;
				if (geoPositionPtr != null)
				{
					Module1.delete(geoPositionPtr);
					this._ptr = null;
				}
			}
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
internal class VolumeBaseInfoHandle
	: IDisposable
{
	/// <summary>
	/// Owned native VolumeBaseInfo, released with Module1.dit(ptr, 1u) instead of delete.
	/// </summary>
	private unsafe VolumeBaseInfo* _ptr;

	private bool _bFree;

	public unsafe VolumeBaseInfoHandle()
	{
		this._ptr = null;
		this._bFree = true;
	}

	private unsafe void ReleaseOnFinalize()
	{
		if (this._bFree)
		{
			VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
			if (volumeBaseInfoPtr != null)
			{
				Module1.dit(volumeBaseInfoPtr, 1u);
				this._ptr = null;
			}
		}
	}

	private unsafe void ReleaseOnDestroy()
	{
		if (this._bFree)
		{
			VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
			if (volumeBaseInfoPtr != null)
			{
				Module1.dit(volumeBaseInfoPtr, 1u);
				this._ptr = null;
			}
		}
	}

	/// <summary>
	/// The old pointer is checked for null before Module1.dit is called, and it is released only
	/// when t is a different non-null pointer.
	/// </summary>
	public unsafe VolumeBaseInfoHandle op_Assign(VolumeBaseInfo* t)
	{
		if (t != null)
		{
			VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
			if (volumeBaseInfoPtr != t)
			{
				VolumeBaseInfo* volumeBaseInfoPtr1 = volumeBaseInfoPtr;
				if (volumeBaseInfoPtr1 != null)
				{
					Module1.dit(volumeBaseInfoPtr1, 1u);
				}
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
		return this;
	}

	public static unsafe VolumeBaseInfo* op_MemberSelection(VolumeBaseInfoHandle an)
	{
		VolumeBaseInfo* volumeBaseInfoPtr = an._ptr;
		return(volumeBaseInfoPtr);
	}

	public unsafe static implicit operator VolumeBaseInfo*(VolumeBaseInfoHandle an)
	{
		return an._ptr;
	}

	/// <summary>
	/// Transfers ownership to the caller by nulling _ptr, so this handle will no longer release the
	/// object.
	/// </summary>
	public unsafe VolumeBaseInfo* Detach()
	{
		VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
		this._ptr = null;
		return volumeBaseInfoPtr;
	}

	/// <summary>
	/// Follows the same rules as op_Assign, without returning the handle.
	/// </summary>
	public unsafe void Attach(VolumeBaseInfo* t)
	{
		if (t != null)
		{
			VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
			if (volumeBaseInfoPtr != t)
			{
				VolumeBaseInfo* volumeBaseInfoPtr1 = volumeBaseInfoPtr;
				if (volumeBaseInfoPtr1 != null)
				{
					Module1.dit(volumeBaseInfoPtr1, 1u);
				}
				this._ptr = t;
			}
		}
		else
		{
			this._ptr = null;
		}
	}

	/// <summary>
	/// Both paths release through Module1.dit(ptr, 1u) and leave _ptr null.
	/// </summary>
	protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			if (this._bFree)
			{
				VolumeBaseInfo* volumeBaseInfoPtr = this._ptr;
				if (volumeBaseInfoPtr != null)
				{
					Module1.dit(volumeBaseInfoPtr, 1u);
					this._ptr = null;
				}
			}
		}
		else
		{
			this.ReleaseOnFinalize();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
