/*
 * Owns one native CFieldLinInfo pointer and frees it with Module1.delete alone. Attach and
 * op_Assign take in a new pointer and free the old one when it differs. Detach gives the pointer
 * back and clears the field so nothing here frees it. Dispose frees the held pointer once and
 * suppresses finalization. The conversion operator and op_MemberSelection only read the pointer.
 */
using System;
using System.Runtime.InteropServices;

class FieldLinHandle : IDisposable
{
    unsafe CFieldLinInfo* _ptr = null;
    /// <summary>
    /// Starts true and is not changed within the class, so release always runs while a pointer is
    /// held.
    /// </summary>
    bool _bFree = true;

    public unsafe FieldLinHandle()
    {
    }

    unsafe void Release()
    {
        unsafe
        {
            if (_bFree)
            {
                CFieldLinInfo* _t = _ptr;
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
                CFieldLinInfo* _t = _ptr;
                if (_t != null)
                {
                    Module1.delete(_t);
                    _ptr = null;
                }
            }
        }
    }

    public unsafe FieldLinHandle op_Assign(CFieldLinInfo* t)
    {
        if (t != null)
        {
            CFieldLinInfo* _t = _ptr;
            // Assigning the same pointer again is skipped; otherwise it would be deleted and then
            // stored.
            if (_t != t)
            {
                Module1.delete(_t);
                _ptr = t;
            }
        }
        else
        {
            // A null argument clears the field without freeing the previous object.
            _ptr = null;
        }
        return this;
    }
    public static unsafe CFieldLinInfo* op_MemberSelection(FieldLinHandle an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator CFieldLinInfo*(FieldLinHandle an)
    {
        return an._ptr;
    }

    public unsafe CFieldLinInfo* Detach()
    {
        CFieldLinInfo* t = _ptr;
        // After this the caller owns the object and must free it; the handle will not.
        _ptr = null;
        return t;
    }


    public unsafe void Attach(CFieldLinInfo* t)
    {
        if (t != null)
        {
            CFieldLinInfo* _t = _ptr;
            if (_t != t)
            {
                // The previous object is deleted before the new pointer replaces it.
                Module1.delete(_t);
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
                    CFieldLinInfo* _t = _ptr;
                    if (_t != null)
                    {
                        Module1.delete(_t);
                        // Nulling after delete keeps a repeated Dispose from freeing the object
                        // twice.
                        _ptr = null;
                    }
                }
            }
            else
            {
                // The non-disposing path ends in the same delete through Release.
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
