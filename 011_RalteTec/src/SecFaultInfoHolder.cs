/*
 * Owns a single native CSecFaultInfo pointer and releases it by calling Module1.bou and then
 * Module1.delete. op_Assign forwards to Attach. Given a different non-null pointer, Attach
 * releases the old object before storing the new one; given null, it clears the field without
 * releasing anything. Detach and the implicit conversion both return the raw pointer, but only
 * Detach gives up ownership. Dispose(true) and ReleaseOnFinalize release only while _bFree is
 * true, and then they null _ptr.
 */
using System;

internal class SecFaultInfoHolder : IDisposable
{
    private unsafe CSecFaultInfo* _ptr;

    private bool _bFree;
    public unsafe SecFaultInfoHolder()
    {
        _ptr = null;
        _bFree = true;
    }
    private void ReleaseOnFinalize()
    {
        if (_bFree)
        {
            unsafe
            {
                CSecFaultInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bou(ptr);
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            } 
        }
    }
    private void ReleaseOnDestroy()
    {
        if (_bFree)
        {
            unsafe
            {
                CSecFaultInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bou(ptr);
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            }
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe SecFaultInfoHolder op_Assign(CSecFaultInfo* t)
    {
        this.Attach(t);
        return this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CSecFaultInfo* op_MemberSelection(SecFaultInfoHolder holder)
    {
        return holder._ptr;
    }

    public static unsafe implicit operator CSecFaultInfo*(SecFaultInfoHolder holder)
    {
        return holder._ptr;
    }

    /// <summary>
    /// The caller takes over the returned object; the holder will no longer release it.
    /// </summary>
    public unsafe CSecFaultInfo* Detach()
    {
        CSecFaultInfo* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    public unsafe void Attach(CSecFaultInfo* t)
    {
        if (t != null)
        {
            CSecFaultInfo* ptr = this._ptr;
            // Example: while holding p, Attach(q) runs bou and delete on p and stores q, while
            // Attach(p) leaves p untouched.
            if ((IntPtr)ptr != (IntPtr)t)
            {
                CSecFaultInfo* ptr2 = ptr;
                if (ptr2 != null)
                {
                    Module1.bou(ptr);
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
    /// Both branches leave _ptr null once a release has happened, so a second Dispose does nothing
    /// more.
    /// </summary>
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool a)
    {
        if (a)
        {
            if (this._bFree)
            {
                CSecFaultInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bou(ptr);
                    Module1.delete(ptr);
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
