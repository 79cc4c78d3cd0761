/*
 * Owns one native CHoleModeling pointer and releases it by calling Module1.edt and then
 * Module1.delete on it. A pointer comes in through Attach or op_Assign. Detach gives up ownership.
 * op_MemberSelection and the implicit conversion read the pointer without changing it.
 * Dispose(true) and the Dispose(false) path release only while _bFree is set, and they null the
 * field afterwards so a second release finds nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal class HoleModelingHandle : IDisposable
{
    private unsafe CHoleModeling* _ptr;
    /// <summary>
    /// The constructor sets this to true; every release path skips freeing when it is false.
    /// </summary>
    private bool _bFree;

    public unsafe HoleModelingHandle()
    {
        this._ptr = null;
        this._bFree = true;
    }

    private unsafe void ReleaseOnFinalize()
    {
        if (this._bFree)
        {
            CHoleModeling* ptr = this._ptr;
            if (ptr != null)
            {
                CHoleModeling* ptr2 = ptr;
                Module1.edt(ptr2);
                Module1.delete(ptr2);
                this._ptr = null;
            }
        }
    }

    private unsafe void ReleaseOnDestroy()
    {
        if (this._bFree)
        {
            CHoleModeling* ptr = this._ptr;
            if (ptr != null)
            {
                CHoleModeling* ptr2 = ptr;
                Module1.edt(ptr2);
                Module1.delete(ptr2);
                this._ptr = null;
            }
        }
    }

    [SpecialName]
    public unsafe HoleModelingHandle op_Assign(CHoleModeling* pointer)
    {
        this.Attach(pointer);
        return this;
    }

    [SpecialName]
    public static unsafe CHoleModeling* op_MemberSelection(HoleModelingHandle handle)
    {
        return handle._ptr;
    }

    public static unsafe implicit operator CHoleModeling*(HoleModelingHandle handle)
    {
        return handle._ptr;
    }

    /// <summary>
    /// Returns the pointer without releasing it and leaves the handle empty, so a later Dispose
    /// frees nothing and the caller now owns the object.
    /// </summary>
    public unsafe CHoleModeling* Detach()
    {
        CHoleModeling* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    /// <summary>
    /// When a different non-null pointer arrives, the current one is released first. Passing the
    /// pointer already held does nothing, so it is not freed while still in use.
    /// </summary>
    public unsafe void Attach(CHoleModeling* pointer)
    {
        if (pointer != null)
        {
            if (this._ptr != pointer)
            {
                CHoleModeling* ptr = this._ptr;
                if (ptr != null)
                {
                    CHoleModeling* ptr2 = ptr;
                    Module1.edt(ptr2);
                    Module1.delete(ptr2);
                }
                 this._ptr = pointer;
            }
        }
        else
        {
            this._ptr = null;
        }
    }

    protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            if (this._bFree)
            {
                CHoleModeling* ptr = this._ptr;
                if (ptr != null)
                {
                    CHoleModeling* ptr2 = ptr;
                    Module1.edt(ptr2);
                    Module1.delete(ptr2);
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
        Dispose(true);
        // Dispose(true) has already done the release, so the object is taken off the finalization
        // queue.
        GC.SuppressFinalize(this);
    }
}
