/*
 * Wraps a single D_3DOT pointer and treats it as owned. Assigning or attaching a different
 * non-null pointer passes the old one to Module1.delete, and Dispose or Release does the same when
 * _bFree is set. Detach hands the pointer back without deleting it. The implicit conversion and
 * op_MemberSelection expose the pointer without changing who owns it.
 */
using System;
using System.Runtime.InteropServices;

internal class NativeHandle
    : System.IDisposable
{
    private unsafe D_3DOT* _ptr;
    /// <summary>
    /// Gates deletion in Release, ReleaseOnFinalize and Dispose; the constructor sets it true and
    /// nothing here changes it.
    /// </summary>
    private bool _bFree;

    public unsafe NativeHandle()
    {
        this._ptr = null;
        this._bFree = true;
    }

    private unsafe void ReleaseOnFinalize()
    {
        if (this._bFree)
        {
            D_3DOT* ptr = this._ptr;
            if (ptr != null)
            {
                Module1.delete(ptr);
                this._ptr = null;
            }
        }
    }

    private unsafe void Release()
    {
        if (this._bFree)
        {
            D_3DOT* ptr = this._ptr;
            if (ptr != null)
            {
                Module1.delete(ptr);
                this._ptr = null;
            }
        }
    }

    /// <summary>
    /// Passing the pointer already held does nothing, so it is not deleted while still in use;
    /// passing null clears the field without calling Module1.delete.
    /// </summary>
    public unsafe NativeHandle op_Assign(D_3DOT* t)
    {
        if (t != null)
        {
            D_3DOT* ptr = this._ptr;
            if ((IntPtr)ptr != (IntPtr)t)
            {
                Module1.delete(ptr);
                this._ptr = t;
            }
        }
        else
            this._ptr = null;
        return this;
    }

    public static unsafe D_3DOT* op_MemberSelection(NativeHandle handle)
    {
        return handle._ptr;
    }

    public static unsafe implicit operator D_3DOT*(NativeHandle handle)
    {
        return handle._ptr;
    }

    /// <summary>
    /// The caller takes over the pointer; afterwards Dispose finds null and calls nothing.
    /// </summary>
    public unsafe D_3DOT* Detach()
    {
        D_3DOT* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    public unsafe void Attach(D_3DOT* t)
    {
        if (t != null)
        {
            D_3DOT* ptr = this._ptr;
            if ((IntPtr)ptr != (IntPtr)t)
            {
                Module1.delete(ptr);
                this._ptr = t;
            }
        }
        else
            this._ptr = null;
    }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            if (this._bFree)
            {
                D_3DOT* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            }
        }
        else
            this.ReleaseOnFinalize();
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
