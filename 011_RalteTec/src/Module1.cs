/*
 * Unsafe static helpers that manage native growable buffers, each described by a _First/_Last/_End
 * pointer triple: null initialisation, allocation up to a capacity limit, assignment from another
 * buffer, counts, bounds-checked element access and release. The remaining helpers move element
 * ranges forward or backward, construct an element in place with cleanup if that step throws,
 * build and compare iterators, and tear down a node tree. The only state shared is the structures
 * passed in by pointer. The allocate helpers overwrite all three pointers without freeing them, so
 * a buffer that already owns memory must be released first, as the assign helpers do.
 */
using System;
using std;
using System.Collections.Generic;
using RalteTec.Scene3D;

unsafe partial class Module1
{
    /// <summary>
    /// Walks from the back of [_First, _Last), handing each element to bup as (destination slot,
    /// source), and returns the start of the destination range, since _Dest marks its end. For
    /// _First = p, _Last = p + 3 and _Dest = q: the result is q - 3, _Delta is q - (p + 3), and the
    /// pairs are (q - 1, p + 2), (q - 2, p + 1), (q - 3, p). When the destination overlaps the
    /// source higher up, each source element is passed before its slot becomes a destination.
    /// </summary>
    internal static CMdlBoreHole* MoveBackwardBoreHoles(CMdlBoreHole* _First, CMdlBoreHole* _Last, CMdlBoreHole* _Dest)
    {
        CMdlBoreHole* _Ptr;
        long _Delta;
        CMdlBoreHole* _Ptr1;
        // Computed before the loop, so an empty range returns _Dest itself.
        _Ptr1 = _Dest - (_Last - _First);
        _Ptr = _Last;
        if (_First != _Last)
        {
            _Delta = _Dest - _Last;
            do
            {
                _Ptr = _Ptr - 1;
                bup(_Ptr + _Delta, _Ptr);
            }
            while (_Ptr != _First);
        }

        return _Ptr1;
    }

    /// <summary>
    /// Forward counterpart of MoveBackwardBaseLayAtts: _Dest is the start of the destination and
    /// the return value is its end, _Dest + (_Last - _First). Visiting elements front to back means
    /// that, when the destination overlaps the source lower down, each source is passed to buq
    /// before its slot is written.
    /// </summary>
    internal static CBaseLayAttStru* MoveForwardBaseLayAtts(CBaseLayAttStru* _First, CBaseLayAttStru* _Last, CBaseLayAttStru* _Dest)
    {
        CBaseLayAttStru* _Ptr;
        long _Delta;
        CBaseLayAttStru* _Ptr1;
        _Ptr1 = _Dest + (_Last - _First);
        _Ptr = _First;
        if (_First != _Last)
        {
            // One fixed offset reaches every destination slot: source p + i pairs with destination
            // _Dest + i.
            _Delta = _Dest - _First;
            do
            {
                buq(_Ptr + _Delta, _Ptr);
                _Ptr = _Ptr + 1;
            }
            while (_Ptr != _Last);
        }

        return _Ptr1;
    }

    /// <summary>
    /// Same backward walk as MoveBackwardBoreHoles, with buq handling each (destination, source)
    /// pair. _Dest is the end of the destination and the start is returned.
    /// </summary>
    internal static CBaseLayAttStru* MoveBackwardBaseLayAtts(CBaseLayAttStru* _First, CBaseLayAttStru* _Last, CBaseLayAttStru* _Dest)
    {
        CBaseLayAttStru* _Ptr;
        long _Delta;
        CBaseLayAttStru* _Ptr1;
        _Ptr1 = _Dest - (_Last - _First);
        _Ptr = _Last;
        if (_First != _Last)
        {
            _Delta = _Dest - _Last;
            do
            {
                _Ptr = _Ptr - 1;
                buq(_Ptr + _Delta, _Ptr);
            }
            while (_Ptr != _First);
        }

        return _Ptr1;
    }

    /// <summary>
    /// In-place construction guarded by a completion flag. The flag is set only after dtt returns,
    /// so the finally block calls delete only when dtt throws, and the exception still propagates
    /// because nothing catches it. A null _Ptr skips construction and deletes nothing.
    /// </summary>
    internal static void ConstructRecordAt(std.ai* _Alloc, NativeStdString* _Ptr, NativeStdString* _Val)
    {
        bool _Ptr2_completed = false;
        try
        {
            if (_Ptr != null)
            {
                dtt(_Ptr, _Val);
            }
            _Ptr2_completed = true;
        }
        finally
        {
            if (!_Ptr2_completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Makes _This hold the same elements as _Right, choosing one of four paths. An empty _Right
    /// calls buv. A size no larger than the current count overwrites in place. A size within
    /// capacity overwrites the existing elements and appends the rest. Otherwise the old block is
    /// freed and a new one allocated. Self-assignment returns at once. Example: with 5 source
    /// elements, 3 current and capacity 8, the third path runs.
    /// </summary>
    internal static CaBuffer* AssignFromVector16(CaBuffer* _This, CaBuffer* _Right)
    {
        if (_This != _Right)
        {
            D_DOT* _Right_first;
            D_DOT* _Right_last = null;
            int _Size = 0;
            _Right_first = _Right->_First;
            if (_Right_first != null)
            {
                _Right_last = _Right->_Last;
                // _Right_last is read only when _Right has a buffer, so a null buffer leaves _Size
                // at 0 and takes the buv path.
                _Size = (int)(_Right_last - _Right_first);
            }

            if (_Size == 0)
            {
                buv(_This);
            }
            else
            {
                D_DOT* _First = _This->_First;
                int _Count;
                if (_First == null)
                {
                    _Count = 0;
                }
                else
                {
                    _Count = (int)(_This->_Last - _First);
                }

                if ((uint)_Size <= (uint)_Count)
                {
                    // All source elements fit over existing ones. _Last is then recomputed from
                    // _Right's current pointers, so any old elements past the new size simply fall
                    // outside [_First, _Last).
                    bwx(_Right_first, _Right_last, _First);
                    D_DOT* _Right_first0 = _Right->_First;
                    int _Count0;
                    if (_Right_first0 == null)
                    {
                        _Count0 = 0;
                    }
                    else
                    {
                        _Count0 = (int)(_Right->_Last - _Right_first0);
                    }
                    _This->_Last = _This->_First + _Count0;
                }
                else
                {
                    int _Capacity;
                    if (_First == null)
                    {
                        _Capacity = 0;
                    }
                    else
                    {
                        _Capacity = (int)(_This->_End - _First);
                    }

                    if ((uint)_Size <= (uint)_Capacity)
                    {
                        // _Mid splits the source at the offset bws(_This) gives. bwx writes the
                        // part before _Mid over existing slots, and bxz receives the rest with the
                        // old _Last as its start; its result becomes the new _Last.
                        D_DOT* _Mid = _Right_first + bws(_This);
                        bwx(_Right_first, _Mid, _First);
                        _This->_Last = bxz(_This, _Mid, _Right->_Last, _This->_Last);
                    }
                    else
                    {
                        if (_First != null)
                        {
                            // The old block is released before AllocateVector16 nulls the
                            // pointers, since that helper never frees what it overwrites.
                            delete(_First);
                        }
                        // AllocateVector16 returns false for a zero request and leaves _This
                        // empty, in which case nothing is copied.
                        if (AllocateVector16(_This, bws(_Right)))
                        {
                            _This->_Last = bxz(_This, _Right->_First, _Right->_Last, _This->_First);
                        }
                    }
                }
            }
        }

        return _This;
    }

    /// <summary>
    /// Same completion-flag pattern as ConstructRecordAt, with bwp doing the construction. delete
    /// runs only if bwp throws.
    /// </summary>
    internal static void ConstructPairAt16(DDotVectorAllocator* _Alloc, CaBuffer* _Ptr, CaBuffer* _Val)
    {
        bool _Ptr2_completed = false;
        try
        {
            if (_Ptr != null)
            {
                bwp(_Ptr, _Val);
            }
            _Ptr2_completed = true;
        }
        finally
        {
            if (!_Ptr2_completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Frees the block only when one exists, then nulls all three pointers, so a second call is
    /// harmless and the count helpers report 0 afterwards.
    /// </summary>
    internal static void ResetVector16(DDotVectorAllocator* _Alloc, CaBuffer* _Ptr)
    {
        if (_Ptr->_First != null)
        {
            delete(_Ptr->_First);
        }

        _Ptr->_First = null;
        _Ptr->_Last = null;
        _Ptr->_End = null;
    }

    /// <summary>
    /// Completion-flag construction with bps. A throw from bps reaches delete in the finally block
    /// and then propagates.
    /// </summary>
    internal static void ConstructBoreHoleAt(BoreHoleAllocator* _Alloc, CMdlBoreHole* _Ptr, CMdlBoreHole* _Val)
    {
        bool _Ptr2_completed = false;
        try
        {
            if (_Ptr != null)
            {
                bps(_Ptr, _Val);
            }
            _Ptr2_completed = true;
        }
        finally
        {
            if (!_Ptr2_completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Completion-flag construction with bpp, deleting _Ptr only if bpp throws.
    /// </summary>
    internal static void ConstructBaseLayAttAt(BaseLayAttAllocator* _Alloc, CBaseLayAttStru* _Ptr, CBaseLayAttStru* _Val)
    {
        bool _Ptr2_completed = false;
        try
        {
            if (_Ptr != null)
            {
                bpp(_Ptr, _Val);
            }
            _Ptr2_completed = true;
        }
        finally
        {
            if (!_Ptr2_completed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Requires both iterators to carry the same non-zero _Mycont, otherwise
    /// _invalid_parameter_noinfo is called. The byte difference is cast to int and then shifted
    /// right by 4, giving a count of 16-byte steps: 48 bytes apart gives 3, and -48 gives -3
    /// because the shift is arithmetic.
    /// </summary>
    internal static int ComputeDistance16(std.eb* _This, std.ef* _Right)
    {
        if (_This->_Mycont == IntPtr.Zero || _This->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }

        return (int)((byte*)_This->_Myptr - (byte*)_Right->_Myptr) >> 4;
    }

    /// <summary>
    /// Starting at the ends of both ranges, swaps the three buffer pointers of each source element
    /// with those of the matching destination element. Only ownership of the blocks changes hands;
    /// no element data is copied. The returned _Dest is the start of the destination range, which
    /// is the input _Dest minus (_Last - _First).
    /// </summary>
    internal static CaBuffer* SwapRangeBackward16(CaBuffer* _First, CaBuffer* _Last, CaBuffer* _Dest, std.forward_iterator_tag _Category, std._Swap_move_tag _MoveTag, std._Range_checked_iterator_tag _CheckedTag)
    {
        if (_First != _Last)
        {
            do
            {
                _Last = _Last - 1;
                _Dest = _Dest - 1;
                D_DOT* _Ptr0_first;
                _Ptr0_first = _Dest->_First;
                _Dest->_First = _Last->_First;
                _Last->_First = _Ptr0_first;
                D_DOT* _Ptr0_last;
                _Ptr0_last = _Dest->_Last;
                _Dest->_Last = _Last->_Last;
                _Last->_Last = _Ptr0_last;
                D_DOT* _Ptr0_end;
                _Ptr0_end = _Dest->_End;
                _Dest->_End = _Last->_End;
                _Last->_End = _Ptr0_end;
            }
            while (_Last != _First);
        }

        return _Dest;
    }

    /// <summary>
    /// Exchanges the whole pointer triple, so each object takes over the other's block, count and
    /// capacity without touching element memory.
    /// </summary>
    internal static void SwapVectorState16(CaBuffer* _Left, CaBuffer* _Right)
    {
        D_DOT* _Right_firstB;
        _Right_firstB = _Left->_First;
        _Left->_First = _Right->_First;
        _Right->_First = _Right_firstB;
        D_DOT* _Right_lastB;
        _Right_lastB = _Left->_Last;
        _Left->_Last = _Right->_Last;
        _Right->_Last = _Right_lastB;
        D_DOT* _Right_endB;
        _Right_endB = _Left->_End;
        _Left->_End = _Right->_End;
        _Right->_End = _Right_endB;
    }

    /// <summary>
    /// Performs the same three-pointer exchange as SwapVectorState16.
    /// </summary>
    internal static void ExchangeVectorFields16(CaBuffer* _Left, CaBuffer* _Right)
    {
        D_DOT* _Right_firstC;
        _Right_firstC = _Left->_First;
        _Left->_First = _Right->_First;
        _Right->_First = _Right_firstC;
        D_DOT* _Right_lastC;
        _Right_lastC = _Left->_Last;
        _Left->_Last = _Right->_Last;
        _Right->_Last = _Right_lastC;
        D_DOT* _Right_endC;
        _Right_endC = _Left->_End;
        _Left->_End = _Right->_End;
        _Right->_End = _Right_endC;
    }

    internal static void DeallocateDots(std.ao* _Alloc, D_DOT* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases the block if present and leaves the buffer empty with no capacity. It is safe to
    /// call again.
    /// </summary>
    internal static void ClearVector16(CaBuffer* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Nulls the pointers first, so the struct may be uninitialised on entry and a zero request
    /// leaves it empty with false returned. Requests above 268435455 call byn before bym is
    /// reached. On success _Last equals _First, giving an empty buffer with room for _Capacity
    /// elements up to _End.
    /// </summary>
    internal static bool AllocateVector16(CaBuffer* _This, uint _Capacity)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        if (_Capacity == 0)
        {
            return false;
        }

        if (268435455u < _Capacity)
        {
            byn();
        }

        D_DOT* _Ptr;
        _Ptr = bym((std.ao*)_This, _Capacity);
        _This->_First = _Ptr;
        _This->_Last = _Ptr;
        _This->_End = _Ptr + _Capacity;
        return true;
    }

    internal static void DeallocateBlock(std.ai* _Alloc, NativeStdString* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Passes each element of [_First, _Last) to dtu in order. It frees no memory, and an empty
    /// range does nothing.
    /// </summary>
    internal static void DestroyRange28(StdStringVector* _This, NativeStdString* _First, NativeStdString* _Last)
    {
        NativeStdString* _UFirst;
        _UFirst = _First;
        if (_First != _Last)
        {
            do
            {
                dtu(_UFirst);
                _UFirst = _UFirst + 1;
            }
            while (_UFirst != _Last);
        }
    }

    /// <summary>
    /// Counts elements between _First and _Last, returning 0 when no block exists instead of
    /// subtracting null pointers.
    /// </summary>
    internal static uint GetCount28(StdStringVector* _This)
    {
        NativeStdString* _First;
        _First = _This->_First;
        int _Size;
        if (_First == null)
        {
            _Size = 0;
        }
        else
        {
            _Size = (int)(_This->_Last - _First);
        }

        return (uint)_Size;
    }

    /// <summary>
    /// Frees and nulls the block with the same steps as ClearVector16.
    /// </summary>
    internal static void FreeVector16(CaBuffer* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Returns _This so construction can be chained.
    /// </summary>
    internal static CaBuffer* InitVector16(CaBuffer* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    internal static void ReleaseRecords28(StdStringVector* _This)
    {
        FreeRecords28(_This);
    }

    /// <summary>
    /// Hands every element in [_First, _Last) to dtu before deleting the block. Slots between _Last
    /// and _End are not passed to dtu. The pointers are nulled afterwards even when there was no
    /// block.
    /// </summary>
    internal static void FreeRecords28(StdStringVector* _This)
    {
        NativeStdString* _First;
        NativeStdString* _Last;
        _First = _This->_First;
        if (_First != null)
        {
            _Last = _This->_Last;
            NativeStdString* _UFirst;
            _UFirst = _First;
            if (_First != _Last)
            {
                do
                {
                    dtu(_UFirst);
                    _UFirst = _UFirst + 1;
                }
                while (_UFirst != _Last);
            }

            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static StdStringVector* InitRecordVector(StdStringVector* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    /// <summary>
    /// Same contract as AllocateVector16: pointers are nulled first, a zero request returns false,
    /// and requests above 153391689 call byt before bys allocates.
    /// </summary>
    internal static bool AllocateRecords28(StdStringVector* _This, uint _Capacity)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        if (_Capacity == 0)
        {
            return false;
        }

        if (153391689u < _Capacity)
        {
            byt();
        }

        NativeStdString* _Ptr;
        _Ptr = bys((std.ai*)_This, _Capacity);
        _This->_First = _Ptr;
        _This->_Last = _Ptr;
        _This->_End = _Ptr + _Capacity;
        return true;
    }

    /// <summary>
    /// Frees and nulls the buffer. Repeated calls leave it empty.
    /// </summary>
    internal static void FreeBuffer16(std.eq* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static void DeallocateDoubles(DoubleAllocator* _Alloc, double* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static int GetCount(ag* _This)
    {
        return _This->m_nSize;
    }

    /// <summary>
    /// Forwards to GetItemAddress, so an index outside [0, m_nSize) yields null.
    /// </summary>
    internal static int* GetItemPointer(ag* _This, int nIndex)
    {
        return GetItemAddress(_This, nIndex);
    }

    internal static int GetLength(et* _This)
    {
        return _This->_Mysize;
    }

    /// <summary>
    /// Forwards to GetCharAddress and returns null for an out-of-range index.
    /// </summary>
    internal static sbyte* GetCharPointer(et* _This, int nIndex)
    {
        return GetCharAddress(_This, nIndex);
    }

    /// <summary>
    /// Only indexes in [0, m_nSize) reach dxu and dxt. Index -1 or index m_nSize returns null, so
    /// callers must test the result. The offset passed to dxu is m_nGrowBy * nIndex; with m_nGrowBy
    /// = 8 and nIndex = 3 it is 24.
    /// </summary>
    internal static int* GetItemAddress(ag* _This, int nIndex)
    {
        if (nIndex >= 0 && nIndex < _This->m_nSize)
        {
            dxu(_This->m_pData, _This->m_nGrowBy * nIndex, 0u);
            return (int*)dxt(_This->m_pData, (uint)_This->m_nGrowBy);
        }

        return null;
    }

    /// <summary>
    /// Same bounds rule as GetItemAddress, but the range is limited by _Mysize.
    /// </summary>
    internal static sbyte* GetCharAddress(et* _This, int nIndex)
    {
        if (nIndex >= 0 && nIndex < _This->_Mysize)
        {
            dxu(_This->m_pData, _This->m_nGrowBy * nIndex, 0u);
            return (sbyte*)dxt(_This->m_pData, (uint)_This->m_nGrowBy);
        }

        return null;
    }

    /// <summary>
    /// A null snapshot never matches. A null or empty list matches every snapshot, so only a
    /// non-empty list narrows the result. Otherwise a match needs all three of model ID, layer
    /// index and entity equal on one list entry, and the linear scan stops at the first such entry.
    /// </summary>
    internal static bool isModeInPool(GModelInfo* pSnapInfo, List<ModelInfo> oids)
    {
        if (pSnapInfo == null)
            return false;

        if (oids is null)
            return true;

        int count = oids.Count;
        if (count < 1)
            return true;

        int i = 0;
        for (i = 0; i < count; i++)
        {
            if (pSnapInfo->iModelID == oids[i].ModelID
                && pSnapInfo->iLayerIndex == oids[i].LayerIndex
                && pSnapInfo->iEntity == oids[i].SddEntity)
                // 在请求过几何体参数的对象池中
                return true;
        }

        return false;
    }

    /// <summary>
    /// Element count of the 24-byte-element buffer, 0 when unallocated.
    /// </summary>
    internal static uint GetCount24(BxBuffer* _This)
    {
        D_3DOT* _First;
        _First = _This->_First;
        int _Size;
        if (_First == null)
        {
            _Size = 0;
        }
        else
        {
            _Size = (int)(_This->_Last - _First);
        }

        return (uint)_Size;
    }

    /// <summary>
    /// Index check: a null buffer or _Pos at or past the count calls _invalid_parameter_noinfo.
    /// Because _Pos is unsigned, no negative case exists.
    /// </summary>
    internal static D_3DOT* GetElementAt24(BxBuffer* _This, uint _Pos)
    {
        D_3DOT* _First;
        _First = _This->_First;
        if (_First == null || _Pos >= (uint)(int)(_This->_Last - _First))
        {
            _invalid_parameter_noinfo();
        }

        return _This->_First + _Pos;
    }

    internal static void FreeVector12(std.ew* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Byte pointers, so the count is the byte span divided by 12: 36 bytes gives 3. Integer
    /// division drops any remainder.
    /// </summary>
    internal static uint GetCount12(std.ew* _This)
    {
        byte* _First;
        _First = _This->_First;
        int _Size;
        if (_First == null)
        {
            _Size = 0;
        }
        else
        {
            _Size = (int)(_This->_Last - _First) / 12;
        }

        return (uint)_Size;
    }

    internal static void DeallocateModelInfo(NativeCppStruct* _Alloc, GModelInfo* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees and nulls the buffer.
    /// </summary>
    internal static void FreeVector24(BxBuffer* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Frees and nulls the buffer with the same steps as FreeVector24.
    /// </summary>
    internal static void ReleaseVector24(BxBuffer* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static void DeallocateVector3D(std.ak* _Alloc, D_3DOT* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static BxBuffer* InitVector24(BxBuffer* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    /// <summary>
    /// Pointers are nulled first and a zero request returns false. Requests above 178956970 call
    /// cnr before cns allocates.
    /// </summary>
    internal static bool AllocateVector24(BxBuffer* _This, uint _Capacity)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        if (_Capacity == 0)
        {
            return false;
        }

        if (178956970u < _Capacity)
        {
            cnr();
        }

        D_3DOT* _Ptr;
        _Ptr = cns((std.ak*)_This, _Capacity);
        _This->_First = _Ptr;
        _This->_Last = _Ptr;
        _This->_End = _Ptr + _Capacity;
        return true;
    }

    /// <summary>
    /// Hands the whole object to duc through an ATL.bt pointer.
    /// </summary>
    internal static void DestroyNodeHeader(std.fp* _This)
    {
        duc((ATL.bt*)_This);
    }

    internal static void DestroyNodeHeaderFq(std.fq* _This)
    {
        duc((ATL.bt*)_This);
    }

    /// <summary>
    /// Fills the caller's iterator and returns it. _Mycont is cleared before the ordering check,
    /// and only after the check is it bound to this buffer. That binding lets
    /// ComputeIteratorDistance confirm that two iterators share a buffer.
    /// </summary>
    internal static std.fn* MakeBeginIterator24(BxBuffer* _This, std.fn* _Iter)
    {
        D_3DOT* _Result;
        _Result = _This->_First;
        _Iter->_Mycont = IntPtr.Zero;
        if (_Result > _This->_Last)
        {
            _invalid_parameter_noinfo();
        }

        _Iter->_Mycont = (IntPtr)_This;
        _Iter->_Myptr = _Result;
        return _Iter;
    }

    /// <summary>
    /// End-iterator counterpart, pointing at _Last after checking that _First does not lie beyond
    /// it.
    /// </summary>
    internal static std.fn* MakeEndIterator24(BxBuffer* _This, std.fn* _Iter)
    {
        D_3DOT* _Result;
        _Result = _This->_Last;
        _Iter->_Mycont = IntPtr.Zero;
        if (_This->_First > _Result)
        {
            _invalid_parameter_noinfo();
        }

        _Iter->_Mycont = (IntPtr)_This;
        _Iter->_Myptr = _Result;
        return _Iter;
    }

    /// <summary>
    /// Returns the address of the link itself so a caller can rewrite it in place.
    /// </summary>
    internal static std.fs._Node** GetParentLink(std.fs._Node* _Pnode)
    {
        return &_Pnode->_Parent;
    }

    internal static std.fs._Node** GetRightLink(std.fs._Node* _Pnode)
    {
        return &_Pnode->_Right;
    }

    /// <summary>
    /// Frees a subtree: recursion handles each right child, and a loop walks down the left chain.
    /// The left link is read before the node is deleted, because the node's memory is gone
    /// afterwards. Each freed node first has its _Myval passed to duc. Nodes whose _Isnil is
    /// non-zero end the walk and are never freed, so a root with _Isnil set does nothing.
    /// </summary>
    internal static void DestroyTree(std.fo* _This, std.fs._Node* _Rootnode)
    {
        std.fs._Node* _Pnode;
        _Pnode = _Rootnode;
        if (_Rootnode->_Isnil == 0)
        {
            do
            {
                DestroyTree(_This, _Pnode->_Right);
                _Pnode = _Pnode->_Left;
                std.fq* ___Mi0_Myval;
                ___Mi0_Myval = &_Rootnode->_Myval;
                duc((ATL.bt*)___Mi0_Myval);
                delete(_Rootnode);
                _Rootnode = _Pnode;
            }
            while (_Pnode->_Isnil == 0);
        }
    }

    /// <summary>
    /// Follows _Head and returns the address 4 bytes into the node it points to, typed as a node
    /// link.
    /// </summary>
    internal static std.fs._Node** GetHeadLink(std.fo* _This)
    {
        return (std.fs._Node**)((byte*)_This->_Head + 4);
    }

    /// <summary>
    /// Address of the byte 20 bytes into the node.
    /// </summary>
    internal static sbyte* GetIsNilFlag(std.fs._Node* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 20);
    }

    internal static std.fs._Node** GetLeftLink(std.fs._Node* _Pnode)
    {
        return &_Pnode->_Left;
    }

    internal static void DeallocateTreeNode(std.fu* _Alloc, std.fs._Node* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Releases only the stored value through duc. The node memory stays allocated for
    /// DeallocateTreeNode or a similar call.
    /// </summary>
    internal static void DestroyNodeValue(std.fu* _Alloc, std.fs._Node* _Ptr)
    {
        std.fq* ___Mf2_Myval;
        ___Mf2_Myval = &_Ptr->_Myval;
        duc((ATL.bt*)___Mf2_Myval);
    }

    /// <summary>
    /// Same container check as ComputeDistance16, but it divides the byte difference by 24. 72
    /// bytes gives 3, and division truncates toward zero.
    /// </summary>
    internal static int ComputeIteratorDistance(std.fn* _This, std.fv* _Right)
    {
        if (_This->_Mycont == IntPtr.Zero || _This->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }

        return (int)((byte*)_This->_Myptr - (byte*)_Right->_Myptr) / 24;
    }

    /// <summary>
    /// Record version of AssignFromVector16. Elements are overwritten through MoveForwardRecords28,
    /// surplus elements go to dtu, and cql appends into spare capacity or a fresh block. An empty
    /// _Right calls cqi. Self-assignment changes nothing.
    /// </summary>
    internal static StdStringVector* AssignFromVector28(StdStringVector* _This, StdStringVector* _Right)
    {
        if (_This != _Right)
        {
            NativeStdString* _Right_first;
            NativeStdString* _Right_last = null;
            int _Size = 0;
            _Right_first = _Right->_First;
            if (_Right_first != null)
            {
                _Right_last = _Right->_Last;
                _Size = (int)(_Right_last - _Right_first);
            }

            if (_Size == 0)
            {
                cqi(_This);
            }
            else
            {
                NativeStdString* _First = _This->_First;
                int _Count;
                if (_First == null)
                {
                    _Count = 0;
                }
                else
                {
                    _Count = (int)(_This->_Last - _First);
                }

                if ((uint)_Size <= (uint)_Count)
                {
                    NativeStdString* _UFirst0;
                    NativeStdString* _Last0;
                    NativeStdString* _UFirst1;
                    // The return value marks the end of the overwritten part. Everything from
                    // there to the old _Last is passed to dtu. Example: holding 5 and assigning 3
                    // overwrites slots 0 to 2 and passes slots 3 and 4 to dtu.
                    _UFirst0 = MoveForwardRecords28(_Right_first, _Right_last, _First);
                    _Last0 = _This->_Last;
                    _UFirst1 = _UFirst0;
                    if (_UFirst0 != _Last0)
                    {
                        do
                        {
                            dtu(_UFirst1);
                            _UFirst1 = _UFirst1 + 1;
                        }
                        while (_UFirst1 != _Last0);
                    }

                    NativeStdString* _Right_first0 = _Right->_First;
                    int _Count2;
                    if (_Right_first0 == null)
                    {
                        _Count2 = 0;
                    }
                    else
                    {
                        _Count2 = (int)(_Right->_Last - _Right_first0);
                    }

                    _This->_Last = _This->_First + _Count2;
                }
                else
                {
                    int _Capacity;
                    if (_First == null)
                    {
                        _Capacity = 0;
                    }
                    else
                    {
                        _Capacity = (int)(_This->_End - _First);
                    }

                    if ((uint)_Size <= (uint)_Capacity)
                    {
                        // The current count splits the source. Example: count 2, capacity 6 and
                        // source 4 overwrite two records, and cql writes the other two starting at
                        // the old _Last, returning the new end.
                        NativeStdString* _Mid = _Right_first + GetCount28(_This);
                        MoveForwardRecords28(_Right_first, _Mid, _First);
                        _This->_Last = cql(_This, _Mid, _Right->_Last, _This->_Last);
                    }
                    else
                    {
                        if (_First != null)
                        {
                            // Each old record goes to dtu before the block is deleted, matching
                            // FreeRecords28.
                            NativeStdString* _Last2 = _This->_Last;
                            NativeStdString* _UFirst = _First;
                            if (_UFirst != _Last2)
                            {
                                do
                                {
                                    dtu(_UFirst);
                                    _UFirst = _UFirst + 1;
                                }
                                while (_UFirst != _Last2);
                            }

                            delete(_This->_First);
                        }

                        // Capacity is the exact source count. A false return leaves _This empty.
                        if (AllocateRecords28(_This, GetCount28(_Right)))
                        {
                            _This->_Last = cql(_This, _Right->_First, _Right->_Last, _This->_First);
                        }
                    }
                }
            }
        }

        return _This;
    }

    /// <summary>
    /// Passes each (destination, source) pair to dtx from the front and returns _Dest + (_Last -
    /// _First). For three records the result is _Dest + 3, and an empty range returns _Dest.
    /// </summary>
    internal static NativeStdString* MoveForwardRecords28(NativeStdString* _First, NativeStdString* _Last, NativeStdString* _Dest)
    {
        NativeStdString* _UFirst;
        long _Delta;
        NativeStdString* _UDest0;
        _UDest0 = _Dest + (_Last - _First);
        _UFirst = _First;
        if (_First != _Last)
        {
            _Delta = _Dest - _First;
            do
            {
                dtx(_UFirst + _Delta, _UFirst);
                _UFirst = _UFirst + 1;
            }
            while (_UFirst != _Last);
        }

        return _UDest0;
    }

    /// <summary>
    /// A null buffer or a position at or past the count triggers _invalid_parameter_noinfo before
    /// the address is formed.
    /// </summary>
    internal static D_DOT* GetElementAt16(CaBuffer* _This, uint _Pos)
    {
        D_DOT* _First;
        _First = _This->_First;
        if (_First == null || _Pos >= (uint)(int)(_This->_Last - _First))
        {
            _invalid_parameter_noinfo();
        }

        return _This->_First + _Pos;
    }

    /// <summary>
    /// Treats the three 32-bit words starting 4 bytes into the object as fields. A non-zero first
    /// word is deleted as an address, then all three are zeroed, so a repeat call deletes nothing.
    /// </summary>
    internal static void FreeDummyBoreHoles(DummyBoreHole* _This)
    {
        uint* _Fields;
        _Fields = (uint*)((byte*)_This + 4);
        if (_Fields[0] != 0u)
        {
            delete((void*)_Fields[0]);
        }

        _Fields[0] = 0u;
        _Fields[1] = 0u;
        _Fields[2] = 0u;
    }

    internal static int GetEndOffset(cf* _This)
    {
        return _This->m_nSize;
    }

    /// <summary>
    /// Binds the caller's iterator to this buffer at _First, clearing _Mycont until the ordering
    /// check has passed.
    /// </summary>
    internal static std.ce* MakeBeginIterator28(StdStringVector* _This, std.ce* _Iter)
    {
        NativeStdString* _Result;
        _Result = _This->_First;
        _Iter->_Mycont = IntPtr.Zero;
        if (_Result > _This->_Last)
        {
            _invalid_parameter_noinfo();
        }

        _Iter->_Mycont = (IntPtr)_This;
        _Iter->_Myptr = _Result;
        return _Iter;
    }

    /// <summary>
    /// Same as MakeBeginIterator28 but positioned at _Last.
    /// </summary>
    internal static std.ce* MakeEndIterator28(StdStringVector* _This, std.ce* _Iter)
    {
        NativeStdString* _Result;
        _Result = _This->_Last;
        _Iter->_Mycont = IntPtr.Zero;
        if (_This->_First > _Result)
        {
            _invalid_parameter_noinfo();
        }

        _Iter->_Mycont = (IntPtr)_This;
        _Iter->_Myptr = _Result;
        return _Iter;
    }

    /// <summary>
    /// Same word-level reset as FreeDummyBoreHoles: the address in the first word after the 4-byte
    /// offset is deleted if non-zero, then the three words are zeroed.
    /// </summary>
    internal static void ResetLineResults(LineResStru* _This)
    {
        uint* _Fields;
        _Fields = (uint*)((byte*)_This + 4);
        if (_Fields[0] != 0u)
        {
            delete((void*)_Fields[0]);
        }

        _Fields[0] = 0u;
        _Fields[1] = 0u;
        _Fields[2] = 0u;
    }

    /// <summary>
    /// Passes the address of the stored value to cwd.
    /// </summary>
    internal static void DestroyMultiSource(std.he* _This)
    {
        cwd(&_This->_Myval);
    }

    internal static void DestroyMultiSourceHf(std.hf* _This)
    {
        cwd(&_This->_Myval);
    }

    internal static void FreeBufferHg(std.hg* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Elements go to deu with the container and a tag object before the block is deleted. Nothing
    /// runs when no block exists, and the pointers are nulled in every case.
    /// </summary>
    internal static void DestroyAndFreeElements(std.hh* _This)
    {
        if (_This->_First != null)
        {
            std._Nonscalar_ptr_iterator_tag _UDummy = new std._Nonscalar_ptr_iterator_tag();
            deu(_This->_First, _This->_Last, (NativeTypeTwo*)_This, _UDummy);
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static void FreeBufferHi(std.hi* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// The byte span shifted right by 3 gives a count of 8-byte elements: 40 bytes gives 5.
    /// </summary>
    internal static uint GetCount8(std.hi* _This)
    {
        byte* _First;
        _First = _This->_First;
        int _Size;
        if (_First == null)
        {
            _Size = 0;
        }
        else
        {
            _Size = (int)(_This->_Last - _First) >> 3;
        }

        return (uint)_Size;
    }

    /// <summary>
    /// Passes [_First, _Last) and the container to ded, then deletes the block and nulls the
    /// pointers.
    /// </summary>
    internal static void DestroyAndFreeHx(std.hj* _This)
    {
        if (_This->_First != null)
        {
            ded(_This->_First, _This->_Last, (NativeTypeFour*)_This);
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static std.hk* InitHkVector(std.hk* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    /// <summary>
    /// Same teardown order as DestroyAndFreeHx, using deg.
    /// </summary>
    internal static void DestroyAndFreeHz(std.hk* _This)
    {
        if (_This->_First != null)
        {
            deg(_This->_First, _This->_Last, (NativeTypeFive*)_This);
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    internal static uint GetCount16(std.hk* _This)
    {
        std.hl* _First;
        _First = _This->_First;
        int _Size;
        if (_First == null)
        {
            _Size = 0;
        }
        else
        {
            _Size = (int)(_This->_Last - _First);
        }

        return (uint)_Size;
    }

    /// <summary>
    /// Checked access: an unallocated buffer or an out-of-range _Pos calls
    /// _invalid_parameter_noinfo.
    /// </summary>
    internal static std.hl* GetElementAt16Hk(std.hk* _This, uint _Pos)
    {
        std.hl* _First;
        _First = _This->_First;
        if (_First == null || _Pos >= (uint)(int)(_This->_Last - _First))
        {
            _invalid_parameter_noinfo();
        }

        return _This->_First + _Pos;
    }

    internal static std.ge* InitGeVector(std.ge* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    /// <summary>
    /// Hands the live range to dej before freeing, then nulls the pointers so the object reads as
    /// empty.
    /// </summary>
    internal static void DestroyAndFreeIb(std.ge* _This)
    {
        if (_This->_First != null)
        {
            dej(_This->_First, _This->_Last, (NativeTypeSix*)_This);
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }

    /// <summary>
    /// Checked element access on the same rule: the position must be below _Last - _First.
    /// </summary>
    internal static std.hm* GetElementAtGe(std.ge* _This, uint _Pos)
    {
        std.hm* _First;
        _First = _This->_First;
        if (_First == null || _Pos >= (uint)(int)(_This->_Last - _First))
        {
            _invalid_parameter_noinfo();
        }

        return _This->_First + _Pos;
    }

    internal static std.hl* InitHlVector(std.hl* _This)
    {
        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
        return _This;
    }

    /// <summary>
    /// Frees the block if present and leaves all three pointers null.
    /// </summary>
    internal static void FreeHlBuffer(std.hl* _This)
    {
        if (_This->_First != null)
        {
            delete(_This->_First);
        }

        _This->_First = null;
        _This->_Last = null;
        _This->_End = null;
    }
}
