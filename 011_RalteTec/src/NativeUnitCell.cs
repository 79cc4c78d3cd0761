/*
 * Owns one native CUnitCell pointer. Attach takes ownership of a pointer, and Detach hands the
 * pointer back without freeing it. Dispose or the finalizer runs the native destructor and then
 * operator_delete. The implicit conversion and op_MemberSelection expose the raw pointer for
 * CUnitCellFun calls.
 */
using System;

internal class NativeUnitCell : IDisposable
{
    private unsafe CUnitCell* _ptr;
    private bool _bFree;

    public unsafe NativeUnitCell()
    {
        _ptr = null;
        _bFree = true;
    }

    /// <summary>
    /// Runs the same release as Dispose, so a wrapper that was never disposed still frees its
    /// native object during finalization.
    /// </summary>
    ~NativeUnitCell()
    {
        Dispose(false);
    }

    private unsafe void ReleaseNative()
    {
        if (_bFree)
        {
            CUnitCell* p = _ptr;
            if (p != null)
            {
                CUnitCellFun.dtor(p);
                CUnitCell.operator_delete(p);
                _ptr = null;
            }
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        ReleaseNative();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public unsafe NativeUnitCell op_Assign(CUnitCell* t)
    {
        Attach(t);
        return this;
    }

    public static unsafe CUnitCell* op_MemberSelection(NativeUnitCell an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator CUnitCell*(NativeUnitCell an)
    {
        return an._ptr;
    }

    public unsafe CUnitCell* Detach()
    {
        CUnitCell* p = _ptr;
        _ptr = null;
        return p;
    }

    /// <summary>
    /// Attaching a different non-null pointer first destroys and deletes the old object. Attaching
    /// the pointer already held does nothing. Null only clears the field, without destroying the
    /// old object.
    /// </summary>
    public unsafe void Attach(CUnitCell* t)
    {
        if (t != null)
        {
            CUnitCell* old = _ptr;
            if (old != t)
            {
                if (old != null)
                {
                    CUnitCellFun.dtor(old);
                    CUnitCell.operator_delete(old);
                }
                _ptr = t;
            }
        }
        else
        {
            _ptr = null;
        }
    }
}
