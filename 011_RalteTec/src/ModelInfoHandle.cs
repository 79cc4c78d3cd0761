/*
 * Owns one native CDemMdlInfo pointer and releases it in two steps: Module1.dtu receives the
 * address 16 bytes into the object, then Module1.delete frees the object itself. Free and both
 * Dispose branches delegate to Release. Attach repeats the same sequence when it replaces a
 * different pointer. Detach returns the pointer and clears the field, moving ownership to the
 * caller.
 */
using System;
using System.Runtime.InteropServices;

class ModelInfoHandle : IDisposable
{
    unsafe CDemMdlInfo* _ptr = null;
    bool _bFree = true;

    public unsafe ModelInfoHandle()
    {
    }

    unsafe void Release()
    {
        unsafe
        {
            if (_bFree)
            {
                CDemMdlInfo* _t = _ptr;
                if (_t != null)
                {
                    // The object pointer is offset as a byte pointer and then cast to std.ah*
                    // before being passed to Module1.dtu.
                    Module1.dtu((std.ah*)((byte*)_t + 16));
                    Module1.delete(_t);
                    // Nulling prevents a second Release from repeating dtu and delete on freed
                    // memory.
                    _ptr = null;
                }
            }
        }
    }

    void Free()
    {
        unsafe
        {
            Release();
        }
    }

    public unsafe ModelInfoHandle op_Assign(CDemMdlInfo* t)
    {
        Attach(t);
        return this;
    }
    public static unsafe CDemMdlInfo* op_MemberSelection(ModelInfoHandle an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator CDemMdlInfo*(ModelInfoHandle an)
    {
        return an._ptr;
    }

    public unsafe CDemMdlInfo* Detach()
    {
        CDemMdlInfo* t = _ptr;
        _ptr = null;
        return t;
    }


    public unsafe void Attach(CDemMdlInfo* t)
    {
        if (t != null)
        {
            CDemMdlInfo* _t = _ptr;
            // The same pointer is not released and then reattached.
            if (_t != t)
            {
                if (_t != null)
                {
                    Module1.dtu((std.ah*)((byte*)_t + 16));
                    Module1.delete(_t);
                }
                _ptr = t;
            }
        }
        else
        {
            // Null clears the field without releasing the held object.
            _ptr = null;
        }
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches call Release, so explicit disposal and the non-disposing path clean up
        // identically.
        if (disposing)
        {
            Release();
        }
        else
        {
            Release();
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
