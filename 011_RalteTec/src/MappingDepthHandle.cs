/*
 * Owns one native MappingDepth pointer and frees it with Module1.delete. Attach and op_Assign swap
 * in a new pointer and delete a different one that was held. Detach clears the field and returns
 * the pointer, so ownership moves to the caller. Dispose deletes whatever remains and suppresses
 * finalization. The implicit conversion and op_MemberSelection return the raw pointer without
 * giving up ownership.
 */
using System;
using System.Runtime.InteropServices;

class MappingDepthHandle : IDisposable
{
    unsafe MappingDepth* _ptr = null;
    /// <summary>
    /// Initialized true and not reassigned here, so the delete in each release path is gated only
    /// by the null check.
    /// </summary>
    bool _bFree = true;

    public unsafe MappingDepthHandle()
    {
    }

    unsafe void Release()
    {
        unsafe
        {
            if (_bFree)
            {
                MappingDepth* _t = _ptr;
                if (_t != null)
                {
                    Module1.delete(_t);
                    // Resetting to null makes later Release or Dispose calls no-ops.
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
                MappingDepth* _t = _ptr;
                if (_t != null)
                {
                    Module1.delete(_t);
                    _ptr = null;
                }
            }
        }
    }

    public unsafe MappingDepthHandle op_Assign(MappingDepth* t)
    {
        if (t != null)
        {
            MappingDepth* _t = _ptr;
            // Re-assigning the held pointer is ignored, so it is not deleted while still in use.
            if (_t != t)
            {
                Module1.delete(_t);
                _ptr = t;
            }
        }
        else
        {
            // Null just forgets the current pointer; the object is not deleted.
            _ptr = null;
        }
        return this;
    }
    public static unsafe MappingDepth* op_MemberSelection(MappingDepthHandle an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator MappingDepth*(MappingDepthHandle an)
    {
        return an._ptr;
    }

    public unsafe MappingDepth* Detach()
    {
        MappingDepth* t = _ptr;
        // The handle stops tracking the object, so disposing it later leaves that object alone.
        _ptr = null;
        return t;
    }


    public unsafe void Attach(MappingDepth* t)
    {
        if (t != null)
        {
            MappingDepth* _t = _ptr;
            if (_t != t)
            {
                Module1.delete(_t);
                // The old object is gone by now, and the field takes the new pointer.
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
                    MappingDepth* _t = _ptr;
                    if (_t != null)
                    {
                        Module1.delete(_t);
                        _ptr = null;
                    }
                }
            }
            else
            {
                // With disposing false, Release performs the same null-guarded delete.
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
