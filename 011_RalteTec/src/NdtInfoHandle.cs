/*
 * Owns one native CndtInfo pointer and frees it with Module1.delete. Attach and op_Assign take a
 * new pointer and delete the old one if it differs. Detach clears the field and returns the
 * pointer, so the caller becomes responsible for it. Dispose deletes any pointer still held and
 * suppresses finalization. The conversion operator and op_MemberSelection only read the pointer.
 */
using System;
using System.Runtime.InteropServices;

class NdtInfoHandle : IDisposable
{
    unsafe CndtInfo* _ptr = null;
    /// <summary>
    /// Initialized true and never changed within this class, so held pointers are always deleted on
    /// release.
    /// </summary>
    bool _bFree = true;

    public unsafe NdtInfoHandle()
    {
    }

    unsafe void Release()
    {
        unsafe
        {
            if (_bFree)
            {
                CndtInfo* _t = _ptr;
                if (_t != null)
                {
                    Module1.delete(_t);
                    _ptr = null;
                }
            }
        }
    }

    unsafe void Free()
    {
        unsafe
        {
            if (_bFree)
            {
                CndtInfo* _t = _ptr;
                if (_t != null)
                {
                    Module1.delete(_t);
                    _ptr = null;
                }
            }
        }
    }

    public unsafe NdtInfoHandle op_Assign(CndtInfo* t)
    {
        if (t != null)
        {
            CndtInfo* _t = _ptr;
            // Skipping an identical pointer avoids deleting the object that is about to be stored.
            if (_t != t)
            {
                Module1.delete(_t);
                _ptr = t;
            }
        }
        else
        {
            // A null argument forgets the current pointer without deleting it.
            _ptr = null;
        }
        return this;
    }
    public static unsafe CndtInfo* op_MemberSelection(NdtInfoHandle an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator CndtInfo*(NdtInfoHandle an)
    {
        return an._ptr;
    }

    public unsafe CndtInfo* Detach()
    {
        CndtInfo* t = _ptr;
        // Clearing the field first means Dispose will no longer delete what was returned.
        _ptr = null;
        return t;
    }


    public unsafe void Attach(CndtInfo* t)
    {
        if (t != null)
        {
            CndtInfo* _t = _ptr;
            if (_t != t)
            {
                Module1.delete(_t);
                // The new pointer is stored only after the old object has been deleted.
                _ptr = t;
            }
        }
        else
        {
            _ptr = null;
        }
    }

    unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        unsafe
        {
            if (disposing)
            {
                if (_bFree)
                {
                    CndtInfo* _t = _ptr;
                    if (_t != null)
                    {
                        Module1.delete(_t);
                        // The field is reset so a repeated Dispose finds nothing to delete.
                        _ptr = null;
                    }
                }
            }
            else
            {
                // The non-disposing path performs the same guarded delete via Release.
                Release();
            }
        }
    }

    #region IDisposable 成员

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
