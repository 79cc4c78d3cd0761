/*
 * Binds a native library's string, memory and comparison functions, and builds helpers on them
 * that work on native structures only through raw byte offsets. Several helpers tear down linked
 * trees node by node: each recurses into the link at offset 8, follows the link at offset 0 in a
 * loop, and frees every node with delete until it reaches a node whose per-type flag byte is
 * nonzero. Other helpers expose the addresses of node links, copy or move ranges of ints, pointers
 * or fixed-size records, and step iterators one position at a time. The last few pick between two
 * computations based on one field of a model. Every offset used here has to match the native
 * layout exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// ThisCall passes the string pointer as the native object's this argument, and
    /// ReleaseAttributeTable and GetStringCharPointer do the same, while the other imports use
    /// Cdecl. SuppressUnmanagedCodeSecurity skips the runtime's security stack walk on each call.
    /// </summary>
    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void ReleaseString(std.AttitudeData* str);

    /// <summary>
    /// Returns the character data of a native string; FindUnionFieldIndex uses it as the left
    /// operand of stricmp.
    /// </summary>
    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern sbyte* GetStringCharPointer(std.AttitudeData* str);

    /// <summary>
    /// The only release path used in this file: every tree-destroy and buffer-clear helper hands
    /// its node or buffer pointers here.
    /// </summary>
    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void delete(void* ptr);

    /// <summary>
    /// Copies count bytes correctly even when the ranges overlap; destSize is the bound it checks.
    /// Callers here pass the same byte count for both, so the size check cannot reject a call, and
    /// the returned code is not read.
    /// </summary>
    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int memmove_s(void* dest, uint destSize, void* src, uint count);

    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseAttributeTable(CATT_STRU* table);

    /// <summary>
    /// Compares two zero-terminated strings without regard to case and returns 0 when they match.
    /// </summary>
    [DllImport("NativeEngine", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int stricmp(sbyte* first, sbyte* second);

    /// <summary>
    /// Frees a tree from the given node downward. Recursion covers the offset-8 links and the loop
    /// covers the offset-0 links, so stack depth grows only with chains of offset-8 links. A node
    /// whose byte at offset 33 is nonzero stops the walk and is not freed, so passing such a node
    /// does nothing.
    /// </summary>
    internal static void DestroyStringTree(std.NativeStringMap* map, std.yh._Node* _Rootnode)
    {
        std.yh._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 33) == 0)
        {
            do
            {
                Module1.DestroyStringTree(map, *(std.yh._Node**)((nint)next + 8));
                // The offset-0 link is read now because the node is freed below and cannot be read
                // after that.
                next = *(std.yh._Node**)next;
                {
                    // The value starts at offset 12, and the string range sits at offsets 20
                    // (first) and 24 (end); offset 28 is cleared along with them.
                    std.NativeStringHeader* header = (std.NativeStringHeader*)((nint)_Rootnode + 12);
                    std.NativeStringBucket* bucket = (std.NativeStringBucket*)((nint)header + 4);
                    std.AttitudeData* first = *(std.AttitudeData**)((nint)bucket + 4);
                    if (first != null)
                    {
                        std.AttitudeData* last = *(std.AttitudeData**)((nint)bucket + 8);
                        std.AttitudeData* item = first;
                        // Strings lie 28 bytes apart, so a 56-byte range releases the strings at
                        // first and first+28. An empty range (first == last) releases none but
                        // still frees the block.
                        if (item != last)
                        {
                            do
                            {
                                Module1.ReleaseString(item);
                                item = (std.AttitudeData*)((nint)item + 28);
                            } while (item != last);
                        }
                        // The block is freed only after each string has released its own storage,
                        // and then the three pointers are zeroed so the value reads as empty.
                        Module1.delete(*(void**)((nint)bucket + 4));
                    }
                    *(int*)((nint)bucket + 4) = 0;
                    *(int*)((nint)bucket + 8) = 0;
                    *(int*)((nint)bucket + 12) = 0;
                }
                // The node memory goes last, after its offset-8 subtree and its value have been
                // handled.
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 33) == 0);
        }
    }

    /// <summary>
    /// Passes the value range at offset 16 of one node to cln and leaves the node allocated.
    /// </summary>
    internal static void ClearStringTreeNode(std.zb* allocator, std.yh._Node* _Ptr)
    {
        {
            std.NativeStringHeader* header = (std.NativeStringHeader*)((nint)_Ptr + 12);
            Module1.cln((std.NativeStringBucket*)((nint)header + 4));
        }
    }

    /// <summary>
    /// Uses the same walk as DestroyStringTree, but the stop byte is at offset 21 and the nodes
    /// hold nothing to release, so each one is just deleted.
    /// </summary>
    internal static void DestroyByteTree(std.ByteTreeOwner* owner, std.yl._Node* _Rootnode)
    {
        std.yl._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 21) == 0)
        {
            do
            {
                Module1.DestroyByteTree(owner, *(std.yl._Node**)((nint)next + 8));
                next = *(std.yl._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 21) == 0);
        }
    }

    /// <summary>
    /// Uses the same walk and the same stop byte at offset 21 as DestroyByteTree.
    /// </summary>
    internal static void DestroyByteTreeSentinel(std.ByteTreeAllocator* allocator, std.yn._Node* _Rootnode)
    {
        std.yn._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 21) == 0)
        {
            do
            {
                Module1.DestroyByteTreeSentinel(allocator, *(std.yn._Node**)((nint)next + 8));
                next = *(std.yn._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 21) == 0);
        }
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 33; each node's value holds a buffer pointer
    /// at offset 20 that is freed before the node.
    /// </summary>
    internal static void DestroyAttrTree(std.IntTreeOwner* owner, std.yq._Node* _Rootnode)
    {
        std.yq._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 33) == 0)
        {
            do
            {
                Module1.DestroyAttrTree(owner, *(std.yq._Node**)((nint)next + 8));
                next = *(std.yq._Node**)next;
                {
                    std.AttrSlotHeader* header = (std.AttrSlotHeader*)((nint)_Rootnode + 12);
                    std.NativeVector* vector = (std.NativeVector*)((nint)header + 4);
                    // A null buffer skips delete, but the fields at offsets 20, 24 and 28 are
                    // zeroed either way.
                    if (*(int*)((nint)vector + 4) != 0)
                    {
                        Module1.delete(*(void**)((nint)vector + 4));
                    }
                    *(int*)((nint)vector + 4) = 0;
                    *(int*)((nint)vector + 8) = 0;
                    *(int*)((nint)vector + 12) = 0;
                }
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 33) == 0);
        }
    }

    /// <summary>
    /// Does for one node what DestroyAttrTree does to each value, leaving the node allocated. A
    /// second call finds the pointer already zero and skips delete.
    /// </summary>
    internal static void ClearAttrSlot(std.AttrSlotOwner* owner, std.yq._Node* _Ptr)
    {
        {
            std.AttrSlotHeader* header = (std.AttrSlotHeader*)((nint)_Ptr + 12);
            std.NativeVector* vector = (std.NativeVector*)((nint)header + 4);
            if (*(int*)((nint)vector + 4) != 0)
            {
                Module1.delete(*(void**)((nint)vector + 4));
            }
            *(int*)((nint)vector + 4) = 0;
            *(int*)((nint)vector + 8) = 0;
            *(int*)((nint)vector + 12) = 0;
        }
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 25; nodes are deleted without any value
    /// cleanup.
    /// </summary>
    internal static void DestroyHandleTree(std.HandleTreeOwner* owner, std.yr._Node* _Rootnode)
    {
        std.yr._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 25) == 0)
        {
            do
            {
                Module1.DestroyHandleTree(owner, *(std.yr._Node**)((nint)next + 8));
                next = *(std.yr._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 25) == 0);
        }
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 49; nodes are deleted without any value
    /// cleanup.
    /// </summary>
    internal static void DestroyRecordTree(std.RecordTreeOwner* owner, std.ys._Node* _Rootnode)
    {
        std.ys._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 49) == 0)
        {
            do
            {
                Module1.DestroyRecordTree(owner, *(std.ys._Node**)((nint)next + 8));
                next = *(std.ys._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 49) == 0);
        }
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 17; nodes are deleted without any value
    /// cleanup.
    /// </summary>
    internal static void DestroyValueTree(std.ValueTreeOwner* owner, std.yt._Node* _Rootnode)
    {
        std.yt._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 17) == 0)
        {
            do
            {
                Module1.DestroyValueTree(owner, *(std.yt._Node**)((nint)next + 8));
                next = *(std.yt._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 17) == 0);
        }
    }

    /// <summary>
    /// Builds an empty forward_iterator_tag and passes it to gmn with the range; the tag carries no
    /// data, only its type. The three methods below do the same through gmp, gmq and gmr for other
    /// iterator kinds.
    /// </summary>
    internal static void AssignVectorRange(std.NativeVector* vector, std.NativeIterator _Where, std.NativeIterator _First, std.NativeIterator _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        Module1.gmn(vector, _Where, _First, _Last, tag);
    }

    internal static void AssignVectorIteratorRange(std.NativeVector* vector, std.NativeIterator _Where, std.uk.iterator _First, std.uk.iterator _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        Module1.gmp(vector, _Where, _First, _Last, tag);
    }

    internal static void AssignDequeRange(std.CfBuffer* buffer, std.ListPosition _Where, std.NativeDequeConstIterator _First, std.NativeDequeConstIterator _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        Module1.gmq(buffer, _Where, _First, _Last, tag);
    }

    internal static void AssignVectorListRange(std.NativeVector* vector, std.NativeIterator _Where, std.NativeListIterator _First, std.NativeListIterator _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        Module1.gmr(vector, _Where, _First, _Last, tag);
    }

    /// <summary>
    /// Copies [First, Last) to Dest as one byte block and returns the end of the written range.
    /// With First at 0x1000 and Last at 0x100C, n is 3, byteCount is 12 and the result is Dest+12.
    /// An empty range skips the copy and returns Dest unchanged.
    /// </summary>
    internal static int* CopyIntRangeForward(int* _First, int* _Last, int* _Dest)
    {
        int n = (int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(int));
        int byteCount = n * sizeof(int);
        {
            int* _NewDest = (int*)((nint)_Dest + byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
            }
            return _NewDest;
        }
    }

    /// <summary>
    /// Works like CopyIntRangeForward but writes at _Ptr. The element count is held unsigned and
    /// cast back to int for the byte count.
    /// </summary>
    internal static int* CopyIntRangeToEnd(std.IntBuffer* buffer, int* _First, int* _Last, int* _Ptr)
    {
        uint n = (uint)(int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(int));
        int byteCount = (int)n * sizeof(int);
        {
            int* _Dest = (int*)((nint)_Ptr + byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
            }
            return _Dest;
        }
    }

    /// <summary>
    /// Moves 184-byte records toward higher addresses, starting with the last one. When the
    /// destination overlaps the end of the source, this order means no record is overwritten before
    /// it is read. The result is the start of the destination range.
    /// </summary>
    internal static CMdlBoreHoleLayer* MoveBoreHoleLayersBackward(CMdlBoreHoleLayer* _First, CMdlBoreHoleLayer* _Last, CMdlBoreHoleLayer* _Dest)
    {
        {
            // For two records, Last − First is 368, 368/184*184 is 368, and the result is Dest −
            // 368. The integer division drops any partial record.
            CMdlBoreHoleLayer* _Cnt = (CMdlBoreHoleLayer*)((nint)_Dest - (unchecked((nint)_Last) - unchecked((nint)_First)) / 184 * 184);
            CMdlBoreHoleLayer* _Next = _Last;
            if (_First != _Last)
            {
                // This is the fixed distance from each source record to its target, so each target
                // is source + offset.
                nint offset = unchecked((nint)_Dest) - unchecked((nint)_Last);
                do
                {
                    _Next = (CMdlBoreHoleLayer*)((nint)_Next - 184);
                    // fgf receives the destination slot first and the source record second.
                    Module1.fgf((CMdlBoreHoleLayer*)(offset + (nint)_Next), _Next);
                } while (_Next != _First);
            }
            return _Cnt;
        }
    }

    /// <summary>
    /// Uses the same backward scheme as MoveBoreHoleLayersBackward, but with 96-byte records moved
    /// through fgg.
    /// </summary>
    internal static CMdlBoreHole* MoveBoreHolesBackward(CMdlBoreHole* _First, CMdlBoreHole* _Last, CMdlBoreHole* _Dest)
    {
        {
            // Three records span 288 bytes, so the result is Dest − 288.
            CMdlBoreHole* _Cnt = (CMdlBoreHole*)((nint)_Dest - (unchecked((nint)_Last) - unchecked((nint)_First)) / 96 * 96);
            CMdlBoreHole* _Next = _Last;
            if (_First != _Last)
            {
                nint offset = unchecked((nint)_Dest) - unchecked((nint)_Last);
                do
                {
                    _Next = (CMdlBoreHole*)((nint)_Next - 96);
                    Module1.fgg((CMdlBoreHole*)(offset + (nint)_Next), _Next);
                } while (_Next != _First);
            }
            return _Cnt;
        }
    }

    /// <summary>
    /// Copies a range of pointers to _Ptr in one block and returns the position just past the copy.
    /// Where pointers are 4 bytes, five pointers make 20 bytes and the result is _Ptr+20.
    /// </summary>
    internal static CArcLinInfo** CopyArcLinInfoForward(std.ArcLinInfoAllocator* allocator, CArcLinInfo** _First, CArcLinInfo** _Last, CArcLinInfo** _Ptr)
    {
        uint n = (uint)(int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(CArcLinInfo*));
        int byteCount = (int)n * sizeof(CArcLinInfo*);
        {
            CArcLinInfo** _Dest = (CArcLinInfo**)((nint)_Ptr + byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
            }
            return _Dest;
        }
    }

    /// <summary>
    /// Places the range so that it ends at _Dest and returns its start, byteCount bytes below
    /// _Dest. A single memmove_s takes the place of the record-by-record backward loop because it
    /// copies correctly across overlap.
    /// </summary>
    internal static CArcLinInfo** MoveArcLinInfoBackward(CArcLinInfo** _First, CArcLinInfo** _Last, CArcLinInfo** _Dest)
    {
        int n = (int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(CArcLinInfo*));
        int byteCount = n * sizeof(CArcLinInfo*);
        {
            CArcLinInfo** _NewDest = (CArcLinInfo**)((nint)_Dest - byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_NewDest, (uint)byteCount, _First, (uint)byteCount);
            }
            return _NewDest;
        }
    }

    /// <summary>
    /// Works the same as CopyArcLinInfoForward, for CStratUnitModel pointers.
    /// </summary>
    internal static CStratUnitModel** CopyStratUnitModelForward(std.StratUnitAllocator* allocator, CStratUnitModel** _First, CStratUnitModel** _Last, CStratUnitModel** _Ptr)
    {
        uint n = (uint)(int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(CStratUnitModel*));
        int byteCount = (int)n * sizeof(CStratUnitModel*);
        {
            CStratUnitModel** _Dest = (CStratUnitModel**)((nint)_Ptr + byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
            }
            return _Dest;
        }
    }

    /// <summary>
    /// Works the same as MoveArcLinInfoBackward: the block ends at _Dest and its start is returned.
    /// </summary>
    internal static CStratUnitModel** MoveStratUnitModelBackward(CStratUnitModel** _First, CStratUnitModel** _Last, CStratUnitModel** _Dest)
    {
        int n = (int)((unchecked((nint)_Last) - unchecked((nint)_First)) / sizeof(CStratUnitModel*));
        int byteCount = n * sizeof(CStratUnitModel*);
        {
            CStratUnitModel** _NewDest = (CStratUnitModel**)((nint)_Dest - byteCount);
            if (n > 0)
            {
                Module1.memmove_s(_NewDest, (uint)byteCount, _First, (uint)byteCount);
            }
            return _NewDest;
        }
    }

    /// <summary>
    /// Offsets 12, 4 and 4 add up to a slot at offset 20, whose buffer pointer is at offset 24. The
    /// method frees that buffer if it is nonzero, zeroes offsets 24, 28 and 32, and leaves the node
    /// allocated.
    /// </summary>
    internal static void ClearLinkTreeSlot(std.xz._Node* node)
    {
        {
            std.LinkTreeHeader* header = (std.LinkTreeHeader*)((nint)node + 12);
            CArcLinInfo* info = (CArcLinInfo*)((nint)header + 4);
            std.LinkTreeSlot* slot = (std.LinkTreeSlot*)((nint)info + 4);
            if (*(int*)((nint)slot + 4) != 0)
            {
                Module1.delete(*(void**)((nint)slot + 4));
            }
            *(int*)((nint)slot + 4) = 0;
            *(int*)((nint)slot + 8) = 0;
            *(int*)((nint)slot + 12) = 0;
        }
    }

    /// <summary>
    /// Passes vector to gny as its allocator argument, together with the range and destination, and
    /// returns gny's result.
    /// </summary>
    internal static int* CopyVectorIteratorRange(std.NativeVector* vector, std.uk.iterator _First, std.uk.iterator _Last, int* _Ptr)
    {
        return Module1.gny(_First, _Last, _Ptr, (std.NativeAllocator*)vector);
    }

    /// <summary>
    /// Moves the iterator _Off positions one step at a time: fys steps forward for a positive _Off
    /// and ghn steps back for a negative one, so cost grows with |_Off| and zero makes no call.
    /// With _Off = -3 the first loop is skipped and ghn runs three times.
    /// </summary>
    internal static void AdvanceVectorIterator(std.uk.iterator* _Where, int _Off)
    {
        {
            int _Ptrdiff = _Off;
            if (0 < _Off)
            {
                do
                {
                    Module1.fys((std.uk.const_iterator*)_Where);
                    _Ptrdiff = _Ptrdiff - 1;
                } while (_Ptrdiff > 0);
            }
            // After the forward loop _Ptrdiff is 0, so this branch runs only when _Off is
            // negative.
            if (_Ptrdiff < 0)
            {
                uint remaining = (uint)(-_Ptrdiff);
                do
                {
                    Module1.ghn((std.uk.const_iterator*)_Where);
                    remaining = remaining - 1;
                } while (remaining > 0);
            }
        }
    }

    /// <summary>
    /// Passes the deque range to goa, with buffer as its allocator argument.
    /// </summary>
    internal static D_DOT* CopyDequeRangeToDots(std.CfBuffer* buffer, std.NativeDequeConstIterator _First, std.NativeDequeConstIterator _Last, D_DOT* _Ptr)
    {
        return Module1.goa(_First, _Last, _Ptr, (std.ExtraAllocator*)buffer);
    }

    /// <summary>
    /// Passes the const range to goc, with vector as its allocator argument.
    /// </summary>
    internal static int* CopyVectorConstRange(std.NativeVector* vector, std.uk.const_iterator _First, std.uk.const_iterator _Last, int* _Ptr)
    {
        return Module1.goc(_First, _Last, _Ptr, (std.NativeAllocator*)vector);
    }

    /// <summary>
    /// Uses the same stepping as AdvanceVectorIterator, but applies it directly to a const iterator
    /// without a cast.
    /// </summary>
    internal static void AdvanceVectorConstIterator(std.uk.const_iterator* _Where, int _Off)
    {
        {
            int _Ptrdiff = _Off;
            if (0 < _Off)
            {
                do
                {
                    Module1.fys(_Where);
                    _Ptrdiff = _Ptrdiff - 1;
                } while (_Ptrdiff > 0);
            }
            if (_Ptrdiff < 0)
            {
                uint remaining = (uint)(-_Ptrdiff);
                do
                {
                    Module1.ghn(_Where);
                    remaining = remaining - 1;
                } while (remaining > 0);
            }
        }
    }

    /// <summary>
    /// Passes the set range to goe, with slot as its allocator argument.
    /// </summary>
    internal static D_3DOT* CopySetRangeToTriples(std.LinkTreeSlot* slot, std.KfContainer.iterator _First, std.KfContainer.iterator _Last, D_3DOT* _Ptr)
    {
        return Module1.goe(_First, _Last, _Ptr, (std.SetAllocator*)slot);
    }

    /// <summary>
    /// Uses the same stepping scheme, with dkl for forward steps and diw for backward steps.
    /// </summary>
    internal static void AdvanceSetIterator(std.KfContainer.iterator* _Where, int _Off)
    {
        {
            int _Ptrdiff = _Off;
            if (0 < _Off)
            {
                do
                {
                    Module1.dkl((std.KfContainer.const_iterator*)_Where);
                    _Ptrdiff = _Ptrdiff - 1;
                } while (_Ptrdiff > 0);
            }
            if (_Ptrdiff < 0)
            {
                uint remaining = (uint)(-_Ptrdiff);
                do
                {
                    Module1.diw((std.KfContainer.const_iterator*)_Where);
                    remaining = remaining - 1;
                } while (remaining > 0);
            }
        }
    }

    /// <summary>
    /// Compares only the ints at offset 4 and returns true when they differ and false when they are
    /// equal. The U1 attribute marshals the result as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreKeyPairsEqual(std.NativeTreeKeyPair* _Left, std.NativeTreeKeyPair* _Right)
    {
        return ((*(int*)((byte*)_Left + 4)) == (*(int*)((byte*)_Right + 4)) ? 1 : 0) == 0 ? 1 == 1 : false;
    }

    internal static void DeallocateMapNode(std.NodeAllocator* allocator, std.ci._Node* _Ptr, uint count)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 21; nodes are deleted without any value
    /// cleanup.
    /// </summary>
    internal static void DestroyMapTree(std.MapTreeOwner* owner, std.ci._Node* _Rootnode)
    {
        std.ci._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 21) == 0)
        {
            do
            {
                Module1.DestroyMapTree(owner, *(std.ci._Node**)((nint)next + 8));
                next = *(std.ci._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 21) == 0);
        }
    }

    /// <summary>
    /// Returns the address of the link at offset 4, so callers can rewrite it in place.
    /// </summary>
    internal static std.ci._Node** GetMapNodeParentLink(std.ci._Node* _Pnode)
    {
        return &((*(std.ci._Node**)((byte*)_Pnode + 4)));
    }

    /// <summary>
    /// Returns the address of the byte at offset 20. DestroyMapTree tests the byte at offset 21.
    /// </summary>
    internal static sbyte* GetMapNodeIsNilFlag(std.ci._Node* _Pnode)
    {
        return &((*(sbyte*)((byte*)_Pnode + 20)));
    }

    /// <summary>
    /// This is the offset-8 link that DestroyMapTree recurses into.
    /// </summary>
    internal static std.ci._Node** GetMapNodeRightLink(std.ci._Node* _Pnode)
    {
        return &((*(std.ci._Node**)((byte*)_Pnode + 8)));
    }

    /// <summary>
    /// This is the offset-0 link that DestroyMapTree follows in its loop.
    /// </summary>
    internal static std.ci._Node** GetMapNodeHeadLink(std.ci._Node* _Pnode)
    {
        return &((*(std.ci._Node**)_Pnode));
    }

    /// <summary>
    /// Reads the node pointer stored at owner+4 and returns the address of that node's offset-4
    /// link, the same slot GetMapNodeParentLink gives for an ordinary node.
    /// </summary>
    internal static std.ci._Node** GetMapRootLink(std.MapTreeOwner* owner)
    {
        return (std.ci._Node**)(*(nint*)((byte*)owner + 4) + 4);
    }

    /// <summary>
    /// Treats the holder's own address as a native string and releases it; ReleaseStringHolderB
    /// does the same.
    /// </summary>
    internal static void ReleaseStringHolderA(std.StringHolderA* holder)
    {
        Module1.ReleaseString((std.AttitudeData*)holder);
    }

    internal static void ReleaseStringHolderB(std.StringHolderB* holder)
    {
        Module1.ReleaseString((std.AttitudeData*)holder);
    }

    /// <summary>
    /// Searches the table's entries in order for the field name, ignoring case, and returns the
    /// first matching index. It returns -1 when nothing matches or the count is zero. For a count
    /// of 3 with a match at entry 1, it compares entries 0 and 1 and returns 1.
    /// </summary>
    internal static short FindUnionFieldIndex(Ci_CAutoUnionEntMdl* model, CATT_STRU* att, std.AttitudeData* strFldName)
    {
        short index = 0;
        // The entry count is a short at offset 8 of the table.
        while (index < *(short*)((byte*)att + 8))
        {
            // The entry array pointer sits at offset 16, entries are 52 bytes apart, and each name
            // begins 4 bytes into its entry, so index 2 reads from base+108.
            sbyte* strSearched = (sbyte*)(*(nint*)((byte*)att + 16) + index * 52 + 4);
            // GetStringCharPointer is called again on every pass.
            if (Module1.stricmp(Module1.GetStringCharPointer(strFldName), strSearched) == 0)
            {
                return index;
            }
            ++index;
        }
        return (short)-1;
    }

    internal static std.zv._Node** GetControlNodeHeadLink(std.zv._Node* _Pnode)
    {
        return &((*(std.zv._Node**)_Pnode));
    }

    internal static std.zv._Node** GetControlNodeRightLink(std.zv._Node* _Pnode)
    {
        return &((*(std.zv._Node**)((byte*)_Pnode + 8)));
    }

    /// <summary>
    /// Reads the node pointer at owner+4 and returns the address of that node's offset-4 link.
    /// </summary>
    internal static std.zv._Node** GetControlRootLink(std.ControlTreeOwner* owner)
    {
        return (std.zv._Node**)(*(nint*)((byte*)owner + 4) + 4);
    }

    /// <summary>
    /// Returns the address of the byte at offset 44. DestroyControlTree tests the byte at offset
    /// 45.
    /// </summary>
    internal static sbyte* GetControlNodeIsNilFlag(std.zv._Node* _Pnode)
    {
        return &((*(sbyte*)((byte*)_Pnode + 44)));
    }

    internal static std.zv._Node** GetControlNodeParentLink(std.zv._Node* _Pnode)
    {
        return &((*(std.zv._Node**)((byte*)_Pnode + 4)));
    }

    internal static void DeallocateControlNode(std.ControlTreeAllocator* allocator, std.zv._Node* _Ptr, uint count)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 45; each node releases the string at offset
    /// 12 before it is deleted.
    /// </summary>
    internal static void DestroyControlTree(std.ControlTreeOwner* owner, std.zv._Node* _Rootnode)
    {
        std.zv._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 45) == 0)
        {
            do
            {
                Module1.DestroyControlTree(owner, *(std.zv._Node**)((nint)next + 8));
                next = *(std.zv._Node**)next;
                // The string is released while its node is still allocated, because delete on the
                // next line frees the memory that holds it.
                Module1.ReleaseString((std.AttitudeData*)((std.StringHolderB*)((nint)_Rootnode + 12)));
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 45) == 0);
        }
    }

    /// <summary>
    /// Releases the node's string at offset 12 and leaves the node itself allocated.
    /// </summary>
    internal static void ReleaseControlNodeString(std.ControlTreeAllocator* allocator, std.zv._Node* _Ptr)
    {
        Module1.ReleaseString((std.AttitudeData*)((std.StringHolderB*)(((byte*)_Ptr) + 12)));
    }

    internal static void ReleaseAppendSFclsAttributes(Ci_CAppendSFclsMdl* model)
    {
        // The attribute table is embedded in the model at offset 4.
        Module1.ReleaseAttributeTable((CATT_STRU*)((byte*)model + 4));
    }

    internal static int ComputeSeparationPoint(Ci_CSeparationPointMdl* model)
    {
        // A nonzero int at offset 4 selects grf; zero selects grg.
        return (*(int*)((byte*)model + 4)) != 0 ? Module1.grf(model) : Module1.grg(model);
    }

    internal static int ComputeSeparationPointByType(Ci_CSeparationPointMdl* model, CSFeatureCls* ptSFcls, CSFeatureCls* ptRes1SFcls, CSFeatureCls* ptRes2SFcls, CSFeatureCls* ptRes3SFcls)
    {
        // The first byte of the model picks the routine: exactly 1 selects grj, and any other
        // value, including 0, selects grk. The four feature-class pointers pass through unchanged.
        return *(sbyte*)model == 1 ? Module1.grj(model, ptSFcls, ptRes1SFcls, ptRes2SFcls, ptRes3SFcls) : Module1.grk(model, ptSFcls, ptRes1SFcls, ptRes2SFcls, ptRes3SFcls);
    }

    internal static std.aab._Node** GetSeparationNodeHeadLink(std.aab._Node* _Pnode)
    {
        return &((*(std.aab._Node**)_Pnode));
    }

    internal static std.aab._Node** GetSeparationNodeRightLink(std.aab._Node* _Pnode)
    {
        return &((*(std.aab._Node**)((byte*)_Pnode + 8)));
    }

    internal static std.aab._Node** GetSeparationRootLink(std.SeparationTreeOwner* owner)
    {
        // Reads the node pointer at owner+4 and returns the address of that node's offset-4 link.
        return (std.aab._Node**)(*(nint*)((byte*)owner + 4) + 4);
    }

    internal static sbyte* GetSeparationNodeIsNilFlag(std.aab._Node* _Pnode)
    {
        // Returns the address of the byte at offset 56. DestroySeparationTree tests the byte at
        // offset 57.
        return &((*(sbyte*)((byte*)_Pnode + 56)));
    }

    internal static std.aab._Node** GetSeparationNodeParentLink(std.aab._Node* _Pnode)
    {
        return &((*(std.aab._Node**)((byte*)_Pnode + 4)));
    }

    internal static void DeallocateSeparationNode(std.SeparationTreeAllocator* allocator, std.aab._Node* _Ptr, uint count)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Uses the same walk with the stop byte at offset 57; nodes are deleted without any value
    /// cleanup.
    /// </summary>
    internal static void DestroySeparationTree(std.SeparationTreeOwner* owner, std.aab._Node* _Rootnode)
    {
        std.aab._Node* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 57) == 0)
        {
            do
            {
                Module1.DestroySeparationTree(owner, *(std.aab._Node**)((nint)next + 8));
                next = *(std.aab._Node**)next;
                Module1.delete((void*)_Rootnode);
                _Rootnode = next;
            } while (*(sbyte*)((nint)next + 57) == 0);
        }
    }
}
