/*
 * Owns one native CMdlBoreHoleLayer pointer and releases it by calling Module1.bka and then
 * Module1.delete on it. A pointer comes in through Attach or op_Assign, which release any
 * different pointer already held. Detach hands the pointer back to the caller without releasing
 * it. Dispose releases whatever is still held and suppresses finalization. The implicit conversion
 * and op_MemberSelection only expose the raw pointer; ownership does not move.
 */
using System;
using System.Runtime.InteropServices;

class BoreHoleLayerHandle : IDisposable
{
    unsafe CMdlBoreHoleLayer* _ptr = null;
    /// <summary>
    /// Set to true and never reassigned inside this class, so every release path runs whenever a
    /// pointer is held.
    /// </summary>
    bool _bFree = true;

    public unsafe BoreHoleLayerHandle()
    {
    }

    unsafe void Release()
    {
        unsafe
        {
            if (_bFree)
            {
                CMdlBoreHoleLayer* _t = _ptr;
                if (_t != null)
                {
                    Module1.bka(_t);
                    Module1.delete(_t);
                    // Clearing the field after delete makes a second Release or Dispose do
                    // nothing.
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
                CMdlBoreHoleLayer* _t = _ptr;
                if (_t != null)
                {
                    Module1.bka(_t);
                    Module1.delete(_t);
                    _ptr = null;
                }
            }
        }
    }

    public unsafe BoreHoleLayerHandle op_Assign(CMdlBoreHoleLayer* t)
    {
        Attach(t);
        return this;
    }
    public static unsafe CMdlBoreHoleLayer* op_MemberSelection(BoreHoleLayerHandle an)
    {
        return an._ptr;
    }

    public static unsafe implicit operator CMdlBoreHoleLayer*(BoreHoleLayerHandle an)
    {
        return an._ptr;
    }

    public unsafe CMdlBoreHoleLayer* Detach()
    {
        CMdlBoreHoleLayer* t = _ptr;
        // Clearing the field stops a later Attach or Dispose from releasing a pointer the caller
        // now owns.
        _ptr = null;
        return t;
    }


    public unsafe void Attach(CMdlBoreHoleLayer* t)
    {
        if (t != null)
        {
            CMdlBoreHoleLayer* _t = _ptr;
            // Attaching the pointer already held is skipped, so it is not released and then kept.
            if (_t != t)
            {
                if (_t != null)
                {
                    Module1.bka(_t);
                    Module1.delete(_t);
                }
                _ptr = t;
            }
        }
        else
        {
            // Passing null drops the held pointer without releasing it.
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
                    CMdlBoreHoleLayer* _t = _ptr;
                    if (_t != null)
                    {
                        Module1.bka(_t);
                        Module1.delete(_t);
                        _ptr = null;
                    }
                }
            }
            else
            {
                // The non-disposing branch reaches the same bka-then-delete sequence through
                // Release.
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
