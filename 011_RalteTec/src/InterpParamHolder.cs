/*
 * Owns a single native InterpParamStru pointer and frees it with Module1.delete alone, with no
 * cleanup call before it. op_Assign and Attach use the same logic: a non-null pointer that differs
 * from the held one replaces it after the old one is deleted, while null just clears the field.
 * Detach returns the pointer and nulls the field, so disposal no longer frees it. Dispose(true)
 * and ReleaseOnFinalize free only while _bFree is true, and they reset _ptr, so repeated disposal
 * has nothing left to delete.
 */
using System;

internal class InterpParamHolder : IDisposable
{
    private unsafe InterpParamStru* _ptr;

    private bool _bFree;
    /// <summary>
    /// The holder starts empty with _bFree true, which lets Dispose free whatever is attached
    /// later.
    /// </summary>
    public unsafe InterpParamHolder()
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
                InterpParamStru* ptr = this._ptr;
                if (ptr != null)
                {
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
                InterpParamStru* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            }
            
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe InterpParamHolder op_Assign(InterpParamStru* t)
    {
        if (t == null)
        {
            this._ptr = null;
        }
        else
        {
            InterpParamStru* ptr = this._ptr;
            // Example: on an empty holder, assigning p passes the null old value to Module1.delete
            // and stores p; assigning p again changes nothing.
            if ((IntPtr)ptr != (IntPtr)t)
            {
                Module1.delete(ptr);
                this._ptr = t;
            }
        }
        return this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe InterpParamStru* op_MemberSelection(InterpParamHolder holder)
    {
        return holder._ptr;
    }

    public static unsafe implicit operator InterpParamStru*(InterpParamHolder holder)
    {
        return holder._ptr;
    }

    public unsafe InterpParamStru* Detach()
    {
        InterpParamStru* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    public unsafe  void Attach(InterpParamStru* t)
    {
        if (t == null)
        {
            this._ptr = null;
        }
        else
        {
            InterpParamStru* ptr = this._ptr;
            if ((IntPtr)ptr != (IntPtr)t)
            {
                Module1.delete(ptr);
                this._ptr = t;
            }
        }
    }

    /// <summary>
    /// When a is false the release goes through ReleaseOnFinalize, which applies the same _bFree
    /// and null checks.
    /// </summary>
    protected unsafe virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool a)
    {
        if (a)
        {
            if (this._bFree)
            {
                InterpParamStru* ptr = this._ptr;
                if (ptr != null)
                {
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
