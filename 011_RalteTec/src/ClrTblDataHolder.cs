using System;

internal partial class ClrTblDataHolder : IDisposable
{
    private unsafe ClrTblData* _ptr;
    private bool _bFree;

    public unsafe ClrTblDataHolder()
    {
        _ptr = null;
        _bFree = true;
    }
    /// <summary>
    /// All release paths of this holder go through Release, so the teardown order is kept in one place.
    /// </summary>
    private void ReleaseOnDestroy()
    {
        this.Release();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ClrTblDataHolder op_Assign(ClrTblData* t)
    {
        this.Attach(t);
        return this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ClrTblData* op_MemberSelection(ClrTblDataHolder holder)
    {
        return holder._ptr;
    }

    public static unsafe implicit operator ClrTblData*(ClrTblDataHolder holder)
    {
        return holder._ptr;
    }

    /// <summary>
    /// Returns the pointer and clears the field, moving responsibility for freeing it to the
    /// caller.
    /// </summary>
    public unsafe ClrTblData* Detach()
    {
        ClrTblData* ptr = this._ptr;
        this._ptr = null;
        return ptr;
    }
    /// <summary>
    /// Explicit dispose and finalization release identically through Release.
    /// </summary>
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool a)
    {
        if (a)
        {
            this.Release();
        }
        else
        {
            this.Release();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
