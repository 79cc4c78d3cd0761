/*
 * Owns a single native CAssistLinCutInfo pointer and releases it by calling Module1.bos and then
 * Module1.delete on it. Attach and op_Assign swap in a new pointer after releasing the old one,
 * while Detach gives ownership back to the caller by nulling the field. The implicit conversion
 * and op_MemberSelection return the raw pointer without changing ownership. Dispose and the
 * ReleaseOn methods release only while _bFree is true, and they reset _ptr to null, so a second
 * Dispose finds nothing to free.
 */
using System;

internal class AssistLinCutInfoHolder : IDisposable
{
    private unsafe CAssistLinCutInfo* _ptr;
    /// <summary>
    /// Gates the release in Dispose and the ReleaseOn methods; the constructor sets it to true.
    /// </summary>
    private bool _bFree;
    public unsafe AssistLinCutInfoHolder()
    {
        this._ptr = null;
        this._bFree = true;
    }

    private void ReleaseOnFinalize()
    {
        if (_bFree)
        {
            unsafe
            {
                CAssistLinCutInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bos(ptr);
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            } 
        }
    }
    private void ReleaseOnDestroy()
    {
        if (this._bFree)
        {
            unsafe
            {
                CAssistLinCutInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bos(ptr);
                    Module1.delete(ptr);
                    this._ptr = null;
                }
            }
            
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe AssistLinCutInfoHolder op_Assign(CAssistLinCutInfo* t)
    {
        this.Attach(t);
        return this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe CAssistLinCutInfo* op_MemberSelection(AssistLinCutInfoHolder holder)
    {
        return holder._ptr;
    }

    public static unsafe implicit operator CAssistLinCutInfo*(AssistLinCutInfoHolder holder)
    {
        return holder._ptr;
    }

    public unsafe CAssistLinCutInfo* Detach()
    {
        CAssistLinCutInfo* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }

    public unsafe void Attach(CAssistLinCutInfo* t)
    {
        if (t != null)
        {
            CAssistLinCutInfo* ptr = this._ptr;
            // Reattaching the pointer already held changes nothing; without this check the object
            // would be deleted and then still kept in _ptr.
            if ((IntPtr)ptr != (IntPtr)t)
            {
                CAssistLinCutInfo* ptr2 = ptr;
                if (ptr2 != null)
                {
                    Module1.bos(ptr2);
                    Module1.delete(ptr2);
                }
                this._ptr = t;
            }
        }
        else
        {
            // Passing null only forgets the held pointer; the object it pointed to is not released
            // here.
            this._ptr = null;
        }
    }

    /// <summary>
    /// When a is true this is the public Dispose path; otherwise the same release runs through
    /// ReleaseOnFinalize.
    /// </summary>
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool a)
    {
        if (a)
        {
            if (this._bFree)
            {
                CAssistLinCutInfo* ptr = this._ptr;
                if (ptr != null)
                {
                    Module1.bos(ptr);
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
