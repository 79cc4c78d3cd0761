/*
 * Wraps raw pointers to native objects in disposable handles that own them and free them. Each
 * handle keeps one pointer in _ptr. Assigning a new pointer frees the old object unless it is the
 * same pointer, Detach hands the pointer back and clears the field, and Dispose frees whatever is
 * still held. The handles differ only in how they free: the style handle calls Module1.delete
 * directly, the two vector handles first delete a block whose address is stored inside the buffer,
 * and the map and section-parameter handles call Module1.coo or Module1.cop before delete.
 * FaultInfo is a separate set of plain properties.
 */
using System;

#pragma warning disable 1591

/// <summary>
/// Owns one ZKStytle pointer and frees it with Module1.delete alone, with no teardown step before
/// it.
/// </summary>
internal class StyleHandle : IDisposable {
    private unsafe ZKStytle* _ptr;
    /// <summary>
    /// The release paths free the pointer only when this flag is set. The constructor sets it to
    /// true.
    /// </summary>
    private bool _bFree;

    public unsafe StyleHandle () { this._ptr = null; this._bFree = true; }

    /// <summary>
    /// Clears _ptr after deleting it, so a second release call finds null and does nothing.
    /// </summary>
    private unsafe void ReleasePointer () {
        if (this._bFree) {
            ZKStytle* a = this._ptr;
            if (a != ((void *)0)) {
                global::Module1.delete(a);
                this._ptr = null;
            }
        }
    }

    /// <summary>
    /// Replaces the held pointer and returns this handle, so assignments can be chained. For
    /// example, if _ptr holds P, assigning Q deletes P and stores Q, while assigning P again
    /// changes nothing.
    /// </summary>
    public unsafe StyleHandle op_Assign (ZKStytle* t) {
        if (t != ((void*)0)) {
            ZKStytle* a = this._ptr;
            // The same-pointer check keeps the handle from deleting the object it is about to
            // keep.
            if (a != t) {
                global::Module1.delete(a);
                this._ptr = t;
            }
        } else {
            // A null argument drops the current pointer from the handle without deleting it.
            this._ptr = null;
        }
        return this;
    }

    public static unsafe ZKStytle* op_MemberSelection (StyleHandle an) => an._ptr;
    /// <summary>
    /// Exposes the raw pointer without moving ownership. The handle still frees it on Dispose, so a
    /// caller that frees it too would free it twice.
    /// </summary>
    public static unsafe implicit operator ZKStytle* (StyleHandle an) => an._ptr;

    /// <summary>
    /// Gives ownership to the caller. Because _ptr becomes null, a later Dispose leaves the
    /// returned object alone.
    /// </summary>
    public unsafe ZKStytle* Detach () {
        ZKStytle* a = this._ptr;
        this._ptr = null;
        return a;
    }

    /// <summary>
    /// Does the same work as op_Assign but returns nothing.
    /// </summary>
    public unsafe void Attach (ZKStytle* t) {
        if (t != null) {
            ZKStytle* a = this._ptr;
            if (a != t) {
                global::Module1.delete(a);
                this._ptr = t;
            }
        } else {
            this._ptr = null;
        }
    }

    /// <summary>
    /// When disposing is true, this repeats the steps of ReleasePointer inline; when false, it
    /// calls ReleasePointer. Both branches free the object the same way.
    /// </summary>
    protected virtual unsafe void Dispose (bool a) {
        if (a) {
            if (this._bFree) {
                ZKStytle* b = this._ptr;
                if (b != ((void *)0)) {
                    global::Module1.delete(b);
                    this._ptr = null;
                }
            }
        } else {
            this.ReleasePointer();
        }
    }

    /// <summary>
    /// GC.SuppressFinalize comes after the release, so the finalizer queue skips an object that is
    /// already cleaned up.
    /// </summary>
    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Owns a CaBuffer whose inner block must be freed before the buffer itself is deleted.
/// </summary>
internal class DDotVectorHandle : IDisposable {
    private unsafe CaBuffer* _ptr;
    private bool _bFree;

    public unsafe DDotVectorHandle () { this._ptr = null; this._bFree = true; }

    private unsafe void ReleasePointer () {
        if (this._bFree) {
            CaBuffer* a;
            uint b;
            CaBuffer* c = this._ptr;
            if (c != ((void *)0)) {
                a = c;
                // Reads the address stored at byte offset 4 of the buffer. A zero there means
                // there is no inner block to delete.
                b = *(uint*)((uint)a + 4);
                if (b != 0) {
                    global::Module1.delete(b);
                }
                *(uint*)((uint)a + 4) = 0;
                *(uint*)((uint)a + 8) = 0;
                *(uint*)((uint)a + 12) = 0;
                // The buffer is deleted only after its inner block is freed and the words at
                // offsets 4, 8 and 12 are zeroed.
                global::Module1.delete(a);
                this._ptr = null;
            }
        }
    }

    /// <summary>
    /// Passes the work to Attach, so assignment and Attach free the old buffer the same way.
    /// </summary>
    public unsafe DDotVectorHandle op_Assign (CaBuffer* t) {
        this.Attach(t);
        return this;
    }

    public static unsafe CaBuffer* op_MemberSelection (DDotVectorHandle an) => an._ptr;
    public static unsafe implicit operator CaBuffer* (DDotVectorHandle an) => an._ptr;

    public unsafe CaBuffer* Detach () {
        CaBuffer* a = this._ptr;
        this._ptr = null;
        return a;
    }

    public unsafe void Attach (CaBuffer* t) {
        if (t != null) {
            CaBuffer* a;
            uint b;
            CaBuffer* c = this._ptr;
            // If _ptr already holds P, Attach(P) frees nothing; Attach(Q) releases P's inner block
            // and then P before storing Q.
            if (c != t) {
                a = c;
                if (a != ((void *)0)) {
                    b = *(uint*)((uint)a + 4);
                    if (b != 0) {
                        global::Module1.delete(b);
                    }
                    *(uint*)((uint)a + 4) = 0;
                    *(uint*)((uint)a + 8) = 0;
                    *(uint*)((uint)a + 12) = 0;
                    global::Module1.delete(a);
                }
                // The new pointer is stored only after the old buffer is fully released.
                this._ptr = t;
            }
        } else {
            this._ptr = null;
        }
    }

    /// <summary>
    /// Both branches call ReleasePointer, so it makes no difference which path disposes the handle.
    /// </summary>
    protected virtual void Dispose (bool a) {
        if (a) { this.ReleasePointer(); } else {
            this.ReleasePointer();
        }
    }

    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Same ownership and release order as DDotVectorHandle, applied to a BxBuffer.
/// </summary>
internal class D3DotVectorHandle : IDisposable {
    private unsafe BxBuffer* _ptr;
    private bool _bFree;

    public unsafe D3DotVectorHandle () { this._ptr = null; this._bFree = true; }

    private unsafe void ReleasePointer () {
        if (this._bFree) {
            BxBuffer* a;
            uint b;
            BxBuffer* c = this._ptr;
            if (c != ((void *)0)) {
                a = c;
                b = *(uint*)((uint)a + 4);
                if (b != 0) {
                    global::Module1.delete(b);
                }
                *(uint*)((uint)a + 4) = 0;
                *(uint*)((uint)a + 8) = 0;
                *(uint*)((uint)a + 12) = 0;
                global::Module1.delete(a);
                this._ptr = null;
            }
        }
    }

    public unsafe D3DotVectorHandle op_Assign (BxBuffer* t) {
        this.Attach(t);
        return this;
    }

    public static unsafe BxBuffer* op_MemberSelection (D3DotVectorHandle an) => an._ptr;
    public static unsafe implicit operator BxBuffer* (D3DotVectorHandle an) => an._ptr;

    public unsafe BxBuffer* Detach () {
        BxBuffer* a = this._ptr;
        this._ptr = null;
        return a;
    }

    public unsafe void Attach (BxBuffer* t) {
        if (t != null) {
            BxBuffer* a;
            uint b;
            BxBuffer* c = this._ptr;
            if (c != t) {
                a = c;
                if (a != ((void *)0)) {
                    b = *(uint*)((uint)a + 4);
                    if (b != 0) {
                        global::Module1.delete(b);
                    }
                    *(uint*)((uint)a + 4) = 0;
                    *(uint*)((uint)a + 8) = 0;
                    *(uint*)((uint)a + 12) = 0;
                    global::Module1.delete(a);
                }
                this._ptr = t;
            }
        } else {
            this._ptr = null;
        }
    }

    /// <summary>
    /// Both branches release the same way, as in the CaBuffer handle.
    /// </summary>
    protected virtual void Dispose(bool a) {
        if (a) { this.ReleasePointer(); } else {
            this.ReleasePointer();
        }
    }

    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}
/// <summary>
/// Owns a native map object; Module1.coo runs on it before delete each time it is freed.
/// </summary>
internal class MapHandle : IDisposable {
    private unsafe FmObject* _ptr;
    private bool _bFree;

    public unsafe MapHandle () { this._ptr = null; this._bFree = true; }

    private unsafe void ReleasePointer () {
        if (this._bFree) {
            FmObject* a;
            FmObject* b = this._ptr;
            if (b != ((void *)0)) {
                a = b;
                // Module1.coo runs on the object while it is still allocated, before delete frees
                // its memory.
                global::Module1.coo(a);
                global::Module1.delete(a);
                this._ptr = null;
            }
        }
    }

    public unsafe MapHandle op_Assign (FmObject* t) {
        this.Attach(t);
        return this;
    }

    public static unsafe FmObject* op_MemberSelection (MapHandle an) => an._ptr;
    public static unsafe implicit operator FmObject* (MapHandle an) => an._ptr;

    public unsafe FmObject* Detach () {
        FmObject* a = this._ptr;
        this._ptr = null;
        return a;
    }

    public unsafe void Attach (FmObject* t) {
        if (t != null) {
            FmObject* a;
            FmObject* b = this._ptr;
            // Freeing is skipped when the incoming pointer is the one already held.
            if (b != t) {
                a = b;
                if (a != ((void *)0)) {
                    global::Module1.coo(a);
                    global::Module1.delete(a);
                }
                this._ptr = t;
            }
        } else {
            this._ptr = null;
        }
    }

    /// <summary>
    /// The disposing branch repeats the ReleasePointer steps inline in the same order, coo first
    /// and delete second.
    /// </summary>
    protected virtual unsafe void Dispose (bool a) {
        if (a) {
            if (this._bFree) {
                FmObject* b = this._ptr;
                if (b != ((void *)0)) {
                    FmObject* c = b;
                    global::Module1.coo(c);
                    global::Module1.delete(c);
                    this._ptr = null;
                }
            }
        } else {
            this.ReleasePointer();
        }
    }

    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}
namespace RalteTec.Geologic.Model.TraitModel {
    /// <summary>
    /// A plain holder of settings with no validation. New instances start with zeros and false.
    /// </summary>
    public class FaultInfo {
        public FaultInfo () { }

        public int showPross { get; set; }
        public bool Angshade { get; set; }
        public bool Extend { get; set; }
        public int dataFromType { get; set; }
        public double houdu { get; set; }
        public double extendDis { get; set; }
        public double depth { get; set; }   
    }
}
/// <summary>
/// Owns native section parameters; Module1.cop runs on them before delete, in the same order used
/// by MapHandle.
/// </summary>
internal class SectInfoParamHandle : IDisposable {
    private unsafe tag_SectInfoParam* _ptr;
    private bool _bFree;

    public unsafe SectInfoParamHandle () { this._ptr = null; this._bFree = true; }

    private unsafe void ReleasePointer() {
        if (this._bFree) {
            tag_SectInfoParam* a;
            tag_SectInfoParam* b = this._ptr;
            if (b != ((void *)0)) {
                a = b;
                // Module1.cop must run before delete, while the parameters are still valid memory.
                global::Module1.cop(a);
                global::Module1.delete(a);
                this._ptr = null;
            }
        }
    }

    public unsafe SectInfoParamHandle op_Assign (tag_SectInfoParam* t) {
        this.Attach(t);
    return this;
}

    public static unsafe tag_SectInfoParam* op_MemberSelection (SectInfoParamHandle an) => an._ptr;
    public static unsafe implicit operator tag_SectInfoParam* (SectInfoParamHandle an) => an._ptr;

    public unsafe tag_SectInfoParam* Detach () {
        tag_SectInfoParam* a = this._ptr;
        this._ptr = null;
        return a;
    }

    public unsafe void Attach (tag_SectInfoParam* t) {
        if (t != null) {
            tag_SectInfoParam* a;
            tag_SectInfoParam* b = this._ptr;
            // Passing the same pointer again is a no-op, so the held parameters are not freed
            // while still in use.
            if (b != t) {
                a = b;
                if (a != ((void *)0)) {
                    global::Module1.cop(a);
                    global::Module1.delete(a);
                }
                this._ptr = t;
            }
        } else {
            this._ptr = null;
        }
    }

    protected virtual unsafe void Dispose(bool a) {
        if (a) {
            if (this._bFree) {
                tag_SectInfoParam* b = this._ptr;
                if (b != ((void *)0)) {
                    tag_SectInfoParam* c = b;
                    global::Module1.cop(c);
                    global::Module1.delete(c);
                    this._ptr = null;
                }
            }
        } else {
            this.ReleasePointer();
        }
    }

    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}
internal partial class SectFrameDataHandle : IDisposable {
    private unsafe Geo_SECTFRAMEDATA* _ptr;
    private bool _bFree;

    public unsafe SectFrameDataHandle () { this._ptr = null; this._bFree = true; }

    public unsafe SectFrameDataHandle op_Assign (Geo_SECTFRAMEDATA* t) {
        this.Attach(t);
        return this;
    }

    public static unsafe Geo_SECTFRAMEDATA* op_MemberSelection (SectFrameDataHandle an) => an._ptr;
    public static unsafe implicit operator Geo_SECTFRAMEDATA* (SectFrameDataHandle an) => an._ptr;

    /// <summary>
    /// After Detach, Dispose has nothing left to free, and the caller becomes responsible for the
    /// returned data.
    /// </summary>
    public unsafe Geo_SECTFRAMEDATA* Detach () {
        Geo_SECTFRAMEDATA* a = this._ptr;
        this._ptr = null;
        return a;
    }

    /// <summary>
    /// Both branches call ReleasePointer, so disposing and finalizer-style calls free the data the
    /// same way.
    /// </summary>
    protected virtual void Dispose (bool a) {
        if (a) { this.ReleasePointer(); } else {
            this.ReleasePointer();
        }
    }

    public void Dispose () {
        this.Dispose (true);
        GC.SuppressFinalize(this);
    }
}
