/*
 * Low-level helpers for the tops and stratigraphic unit model code that work on native buffers,
 * trees and iterators through 32-bit pointer words at fixed byte offsets. Many buffers here share
 * one layout: the words at +4, +8 and +12 hold the first element, one past the last element, and
 * one past the allocated storage. Size is therefore (last - first) / element size, and a null
 * first pointer means empty. The release helpers pass each element to a per-element routine where
 * one is used, delete the storage, then zero all three words so a later release or size query sees
 * an empty buffer. The model helpers store or read plain addresses, and the iterator helpers build
 * two-word (owner, position) iterators whose owners are checked before positions are compared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;

internal partial class Module1
{
        /// <summary>
        /// Empties a buffer of 32-byte ST_RG_TOPS entries. Every entry from first to last goes
        /// through ReleaseEntryRange before the storage is deleted. The three words are zeroed even
        /// when the buffer was already null, so calling this twice is harmless: the second call
        /// sees a null first pointer and skips the delete.
        /// </summary>
        internal unsafe static void ReleaseScalarBuffer(std.eb* self)
        {
            var _Mypair = self;
            uint _Myval = ((uint)(*(int*)((nint)_Mypair + 4)));
            if (_Myval != 0)
            {
                std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
                // The range is [first, last), not [first, end-of-storage), so slots past the last
                // element are not touched.
                ReleaseEntryRange((ST_RG_TOPS*)_Myval, (ST_RG_TOPS*)(*(int*)((nint)_Mypair + 8)), (std.NativeValueG*)_Mypair, _Tag);
                delete((void*)(*(int*)((nint)_Mypair + 4)));
            }

            *(int*)((nint)_Mypair + 4) = 0;
            *(int*)((nint)_Mypair + 8) = 0;
            *(int*)((nint)_Mypair + 12) = 0;
        }

        /// <summary>
        /// Each ST_RG_TOPS entry embeds a 12-byte-element buffer at +16. Releasing it here leaves
        /// the entry's own memory in place, so the entry can be freed or reused afterwards.
        /// </summary>
        internal unsafe static void ReleaseEntryContents(ST_RG_TOPS* self)
        {
            std.ej* _Obj = (std.ej*)((nint)self + 16);
            DestroyAndFreeBuffer(_Obj);
        }

        /// <summary>
        /// Frees a node chain. On each node it recurses into the child pointer at +8 and continues
        /// in the loop with the pointer at +0, so recursion depth grows only along the +8 side. It
        /// stops at the first node whose byte at +17 is nonzero, and that node is not deleted.
        /// </summary>
        internal unsafe static void DestroyTree(std.dw* self, std.eq._Node* _Rootnode)
        {
            var _Pnode = _Rootnode;
            while (*(sbyte*)((nint)_Pnode + 17) == 0)
            {
                DestroyTree(self, (std.eq._Node*)(*(int*)((nint)_Pnode + 8)));
                // The +0 pointer is read before the node is deleted, because the node's memory
                // cannot be read after delete.
                _Pnode = (std.eq._Node*)(*(int*)_Pnode);
                delete((void*)_Rootnode);
                _Rootnode = _Pnode;
            }
        }

        /// <summary>
        /// Two dereferences are involved: the word at self+4 is read as an address, and the result
        /// is 4 bytes into the object it points to, not into self.
        /// </summary>
        internal unsafe static std.eq._Node** GetHeadLink(std.dw* self)
        {
            return (std.eq._Node**)((*(int*)((nint)self + 4)) + 4);
        }

        /// <summary>
        /// Pure address arithmetic: nothing at the node is read, so this also works on a node whose
        /// contents are not yet set.
        /// </summary>
        internal unsafe static sbyte* GetNodeHeaderAddress(std.eq._Node* _Pnode)
        {
            return (sbyte*)((nint)_Pnode + 16);
        }

        /// <summary>
        /// _Count and self are ignored; one delete covers the whole block, whatever the count.
        /// </summary>
        internal unsafe static void FreeNode(std.er* self, std.eq._Node* _Ptr, uint _Count)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Builds a two-word iterator in _Result: word 0 is the owning buffer and word 1 is its
        /// first element. _Result is zeroed first, so if the first &gt; last check reports an
        /// invalid parameter the iterator still holds a known value.
        /// </summary>
        internal unsafe static std.ua* MakeBeginIterator(std.ej* _Mypair, std.ua* _Result)
        {
            var _Myfirst = (ST_TOPS_C*)(*(int*)((nint)_Mypair + 4));
            *(int*)_Result = 0;
            if ((uint)_Myfirst > (uint)(*(int*)((nint)_Mypair + 8)))
                _invalid_parameter_noinfo();

            *(int*)_Result = (int)_Mypair;
            *(int*)((nint)_Result + 4) = (int)_Myfirst;
            return _Result;
        }

        /// <summary>
        /// Mirror of MakeBeginIterator, except that word 1 of the result is the last pointer, one
        /// past the final element.
        /// </summary>
        internal unsafe static std.ua* MakeEndIterator(std.ej* _Mypair, std.ua* _Result)
        {
            var _Mylast = (ST_TOPS_C*)(*(int*)((nint)_Mypair + 8));
            *(int*)_Result = 0;
            if ((uint)(*(int*)((nint)_Mypair + 4)) > (uint)_Mylast)
                _invalid_parameter_noinfo();

            *(int*)_Result = (int)_Mypair;
            *(int*)((nint)_Result + 4) = (int)_Mylast;
            return _Result;
        }

        /// <summary>
        /// Sets up empty storage for _Capacity 12-byte elements. It returns false for a zero
        /// capacity, leaving all three words null, and true otherwise. For example, capacity 5
        /// gives first = last = p and end-of-storage = p + 60.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool AllocateBuffer(std.ej* _Mypair, uint _Capacity)
        {
            *(int*)((nint)_Mypair + 4) = 0;
            *(int*)((nint)_Mypair + 8) = 0;
            *(int*)((nint)_Mypair + 12) = 0;
            // The words are zeroed before this check, so even the false path leaves a consistent
            // empty buffer, including when the caller has just deleted the old storage.
            if (_Capacity != 0)
            {
                // allocate storage for _Capacity elements
                if (357913941 < _Capacity)
                    flg();

                ST_TOPS_C* _Myptr = (ST_TOPS_C*)fli((std.NativeValueH*)_Mypair, _Capacity);
                *(int*)((nint)_Mypair + 4) = (int)_Myptr;
                *(int*)((nint)_Mypair + 8) = (int)_Myptr;
                *(int*)((nint)_Mypair + 12) = (int)((int)_Capacity * 12 + (nint)_Myptr);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Each 12-byte element from first up to last is passed to fiy, then the block is deleted
        /// and all three words are zeroed. A null first pointer skips straight to the zeroing.
        /// </summary>
        internal unsafe static void DestroyAndFreeBuffer(std.ej* _Mypair)
        {
            uint _Myval = ((uint)(*(int*)((nint)_Mypair + 4)));
            if (_Myval != 0)
            {
                ST_TOPS_C* _Mylast, _Myptr;

                _Mylast = (ST_TOPS_C*)(*(int*)((nint)_Mypair + 8));
                _Myptr = (ST_TOPS_C*)_Myval;
                // An allocated but empty buffer (first == last) makes no fiy calls and still gets
                // its storage deleted.
                if (_Myptr != _Mylast)
                {
                    do
                    {
                        fiy(_Myptr);
                        _Myptr = (ST_TOPS_C*)((nint)_Myptr + 12);
                    } while (_Myptr != _Mylast);
                }

                // The address is read again from +4 rather than reused from _Myptr, because _Myptr
                // has been advanced to last by the loop.
                delete((void*)(*(int*)((nint)_Mypair + 4)));
            }

            *(int*)((nint)_Mypair + 4) = 0;
            *(int*)((nint)_Mypair + 8) = 0;
            *(int*)((nint)_Mypair + 12) = 0;
        }

        /// <summary>
        /// Only _Ptr matters; self and _Count are ignored.
        /// </summary>
        internal unsafe static void FreeBox(std.NativeValueF* self, ST_BOX* _Ptr, uint _Count)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Releases the embedded buffers of the entries in [_First, _Last) but leaves the outer
        /// buffer's first, last and end words unchanged. The caller must adjust the last pointer
        /// itself if the range is meant to leave the sequence.
        /// </summary>
        internal unsafe static void EraseRange(std.eb* self, ST_RG_TOPS* _First, ST_RG_TOPS* _Last)
        {
            var _Mypair = self;
            std._Nonscalar_ptr_iterator_tag _Tag = default(std._Nonscalar_ptr_iterator_tag);
            ReleaseEntryRange(_First, _Last, (std.NativeValueG*)_Mypair, _Tag);
        }

        /// <summary>
        /// Same as FreeNode and FreeBox: one delete, with self and _Count ignored.
        /// </summary>
        internal unsafe static void FreeRangeEntry(std.NativeValueG* self, ST_RG_TOPS* _Ptr, uint _Count)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Passes each 12-byte element of [_First, _Last) to fiy. No memory is freed and no pointer
        /// in self is changed. An empty range makes no calls.
        /// </summary>
        internal unsafe static void DestroyRange(std.ej* self, ST_TOPS_C* _First, ST_TOPS_C* _Last)
        {
            var _Ptr = _First;
            if (_First != _Last)
            {
                do
                {
                    fiy(_Ptr);
                    _Ptr = (ST_TOPS_C*)((nint)_Ptr + 12);
                } while (_Ptr != _Last);
            }
        }

        /// <summary>
        /// Releases a block of ST_TOPS_C elements with a single delete; the count is ignored.
        /// </summary>
        internal unsafe static void FreeTopsBlock(std.NativeValueH* self, ST_TOPS_C* _Ptr, uint _Count)
        {
            delete((void*)_Ptr);
        }

        /// <summary>
        /// Loops over 32-byte entries and, for each, releases the buffer at +16 with the same steps
        /// as DestroyAndFreeBuffer, written inline. The tag parameter and _Al are never read. For
        /// example, entries at p and p+32 with _Last = p+64 are both processed.
        /// </summary>
        internal unsafe static void ReleaseEntryRange(ST_RG_TOPS* _First, ST_RG_TOPS* _Last, std.NativeValueG* _Al, std._Nonscalar_ptr_iterator_tag _Unnamed_tag)
        {
            if (_First != _Last)
            {
                do
                {
                    // Points into the current entry itself, so zeroing below updates the entry in
                    // place.
                    var _Mypair = (std.ej*)((nint)_First + 16);
                    uint _Myval = ((uint)(*(int*)((nint)_Mypair + 4)));
                    if (_Myval != 0)
                    {
                        ST_TOPS_C* _Mylast, _Myptr;

                        _Mylast = (ST_TOPS_C*)(*(int*)((nint)_Mypair + 8));
                        _Myptr = (ST_TOPS_C*)_Myval;
                        if (_Myptr != _Mylast)
                        {
                            do
                            {
                                fiy(_Myptr);
                                _Myptr = (ST_TOPS_C*)((nint)_Myptr + 12);
                            } while (_Myptr != _Mylast);
                        }

                        delete((void*)(*(int*)((nint)_Mypair + 4)));
                    }

                    *(int*)((nint)_Mypair + 4) = 0;
                    *(int*)((nint)_Mypair + 8) = 0;
                    *(int*)((nint)_Mypair + 12) = 0;
                    // The 32-byte stride must match the ST_RG_TOPS entry size; the 12-byte stride
                    // inside is for the nested elements.
                    _First = (ST_RG_TOPS*)((nint)_First + 32);
                } while (_First != _Last);
            }
        }

        /// <summary>
        /// Makes _Left hold the same 12-byte elements as _Right and returns _Left. Self-assignment
        /// does nothing. An empty _Right goes through fmf. Otherwise one of three paths runs,
        /// depending on how _Right's size compares with _Left's size and with _Left's capacity.
        /// </summary>
        internal unsafe static std.ej* AssignFrom(std.ej* _Left, std.ej* _Right)
        {
            if (_Left != _Right)
            {
                ST_TOPS_C* _Myfirst_right = (ST_TOPS_C*)(*(int*)((nint)_Right + 4));
                ST_TOPS_C* _Mylast_right = null;
                int _Newsize = 0;
                if (_Myfirst_right != null)
                {
                    _Mylast_right = (ST_TOPS_C*)(*(int*)((nint)_Right + 8));
                    // The byte distance is divided by 12 to get an element count: 36 bytes gives
                    // 3.
                    _Newsize = ((int)_Mylast_right - (int)_Myfirst_right) / 12;
                }

                if (_Newsize == 0)
                {
                    // clear _Left
                    fmf(_Left);
                }
                else
                {
                    ST_TOPS_C* _Myfirst_left = (ST_TOPS_C*)(*(int*)((nint)_Left + 4));
                    int _Size_left = (_Myfirst_left == null) ? 0 : (*(int*)((nint)_Left + 8) - (int)_Myfirst_left) / 12;
                    // Shrinking or equal size: _Right is given to fln starting at _Left's first
                    // slot. Elements from fln's returned pointer up to the old last are then
                    // passed to fiy, and last is reset. For example, size 4 assigned from size 2
                    // calls fiy on _Left's slots 2 and 3.
                    if ((uint)_Newsize <= (uint)_Size_left)
                    {
                        ST_TOPS_C* _Mylast_left = fln(_Myfirst_right, _Mylast_right, _Myfirst_left);
                        var _Oldlast_left = (ST_TOPS_C*)(*(int*)((nint)_Left + 8));
                        ST_TOPS_C* _Ptr = _Mylast_left;
                        if (_Ptr != _Oldlast_left)
                        {
                            do
                            {
                                fiy(_Ptr);
                                _Ptr = (ST_TOPS_C*)((nint)_Ptr + 12);
                            } while (_Ptr != _Oldlast_left);
                        }

                        ST_TOPS_C* _Myfirst_right1 = (ST_TOPS_C*)(*(int*)((nint)_Right + 4));
                        // The count is recomputed from _Right, not reused from _Newsize, and the
                        // new last is set to first + count * 12.
                        int _Count = (_Myfirst_right1 == null) ? 0 : (*(int*)((nint)_Right + 8) - (int)_Myfirst_right1) / 12;
                        *(int*)((nint)_Left + 8) = _Count * 12 + *(int*)((nint)_Left + 4);
                    }
                    else
                    {
                        int _Spare_left = (_Myfirst_left == null) ? 0 : (*(int*)((nint)_Left + 12) - (int)_Myfirst_left) / 12;
                        // Growing within capacity: with size 2, capacity 4 and a right-hand size
                        // of 3, the first 2 elements of _Right go through fln onto _Left's
                        // existing slots. The third goes through fmj starting at _Left's old last,
                        // and fmj's returned pointer becomes the new last.
                        if ((uint)_Newsize <= (uint)_Spare_left)
                        {
                            var _Mid_right = (ST_TOPS_C*)((nint)_Myfirst_right + (int)bsa(_Left) * 12);
                            fln(_Myfirst_right, _Mid_right, _Myfirst_left);
                            *(int*)((nint)_Left + 8) = (int)fmj(_Left, _Mid_right, (ST_TOPS_C*)(*(int*)((nint)_Right + 8)), (ST_TOPS_C*)(*(int*)((nint)_Left + 8)));
                        }
                        else
                        {
                            // replace existing with new
                            if (_Myfirst_left != null)
                            {
                                // Not enough capacity: every current element is passed to fiy and
                                // the block is deleted. A fresh block sized by bsa(_Right) is then
                                // set up, and _Right's full range goes through fmj into it.
                                var _Oldlast_left = (ST_TOPS_C*)(*(int*)((nint)_Left + 8));
                                var _First_left = _Myfirst_left;
                                if (_First_left != _Oldlast_left)
                                {
                                    do
                                    {
                                        fiy(_First_left);
                                        _First_left = (ST_TOPS_C*)((nint)_First_left + 12);
                                    } while (_First_left != _Oldlast_left);
                                }

                                delete((void*)(*(int*)((nint)_Left + 4)));
                            }

                            // AllocateBuffer first nulls _Left's three words, so _Left holds no
                            // pointer to the just-deleted block even if the allocation path does
                            // not return.
                            if (AllocateBuffer(_Left, bsa(_Right)))
                                *(int*)((nint)_Left + 8) = (int)fmj(_Left, (ST_TOPS_C*)(*(int*)((nint)_Right + 4)), (ST_TOPS_C*)(*(int*)((nint)_Right + 8)), (ST_TOPS_C*)(*(int*)((nint)_Left + 4)));
                        }
                    }
                }
            }

            return _Left;
        }

        /// <summary>
        /// Runs fjw on _Ptr with _Val only when _Ptr is non-null. _Constructed is set only after
        /// fjw returns, so the finally block deletes _Ptr only when fjw throws. A null _Ptr skips
        /// fjw but still counts as done, so no delete runs.
        /// </summary>
        internal unsafe static void ConstructAt(std.NativeValueH* self, ST_TOPS_C* _Ptr, ST_TOPS_C* _Val)
        {
            bool _Constructed = false;
            try
            {
                if (_Ptr != null)
                    fjw((std.dw*)_Ptr, (std.dw*)_Val);
                _Constructed = true;
            }
            finally
            {
                if (!_Constructed)
                    delete((void*)_Ptr, (void*)_Ptr);
            }
        }

        /// <summary>
        /// Identical in effect to ReleaseEntryContents: only the entry's embedded buffer at +16 is
        /// released, and the allocator argument is unused.
        /// </summary>
        internal unsafe static void ReleaseEntry(std.NativeValueG* self, ST_RG_TOPS* _Ptr)
        {
            std.ej* _Obj = (std.ej*)((nint)_Ptr + 16);
            DestroyAndFreeBuffer(_Obj);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        internal unsafe static GeoMdlAPI* GetSelf(GeoMdlAPI* self)
        {
            return self;
        }

        /// <summary>
        /// The returned index is the word at +8, read before fnb runs, so it is the position passed
        /// to fnb with the new element and not any value fnb may leave there.
        /// </summary>
        internal unsafe static int AddVector3(Vector3List* self, G3D.Vector3 newElement)
        {
            int _Idx = *(int*)((nint)self + 8);
            fnb(self, _Idx, newElement);
            return _Idx;
        }

        /// <summary>
        /// Same pattern as AddVector3: the index at +8 is captured before fnc is called and
        /// returned.
        /// </summary>
        internal unsafe static int AddColour(ColourValueList* self, G3D.ColourValue newElement)
        {
            int _Idx = *(int*)((nint)self + 8);
            fnc(self, _Idx, newElement);
            return _Idx;
        }

        /// <summary>
        /// Same pattern as AddVector3, using fnd with a triangle.
        /// </summary>
        internal unsafe static int AddTriangle32(TriangleList32* self, G3D._Trianlge32 newElement)
        {
            int _Idx = *(int*)((nint)self + 8);
            fnd(self, _Idx, newElement);
            return _Idx;
        }

        /// <summary>
        /// Calls memcpy_s and maps its result. 0 (success) and 80 return normally, 12 calls
        /// AfxThrowMemoryException, and any other code calls AfxThrowInvalidArgException.
        /// </summary>
        internal unsafe static void CopyMemorySafe(void* _S1, uint _S1max, void* _S2, uint _N)
        {
            switch (memcpy_s(_S1, _S1max, _S2, _N))
            {
                case 0:
                case 80:
                    break;
                case 12:
                    AfxThrowMemoryException();
                    break;
                default:
                    AfxThrowInvalidArgException();
                    break;
            }
        }

        /// <summary>
        /// Deletes the storage of the buffer embedded at self+4 and zeroes its three words. Unlike
        /// DestroyAndFreeBuffer, no per-element call is made before the delete.
        /// </summary>
        internal unsafe static void ClearLinDots(CArcLinInfo* self)
        {
            std.LinkTreeSlot* _Obj = (std.LinkTreeSlot*)((nint)self + 4);
            uint _Myval = ((uint)(*(int*)((nint)_Obj + 4)));
            if (_Myval != 0)
            {
                // A null first pointer skips the delete, but the words are zeroed either way.
                delete((void*)_Myval);
            }

            *(int*)((nint)_Obj + 4) = 0;
            *(int*)((nint)_Obj + 8) = 0;
            *(int*)((nint)_Obj + 12) = 0;
        }

        /// <summary>
        /// Writes fixed values into a ZKStytle and returns the same pointer: 1.0 into the four
        /// doubles at 0, 8, 16 and 24; 5 at +32; 1 into the byte at +36 and the short at +38; 12 at
        /// +40; and 10.0 at +48.
        /// </summary>
        internal unsafe static ZKStytle* InitializeDefaultStyle(ZKStytle* style)
        {
            *(double*)((nint)style + 8) = 1.0;
            *(double*)style = 1.0;
            *(double*)((nint)style + 24) = 1.0;
            *(double*)((nint)style + 16) = 1.0;
            *(int*)((nint)style + 32) = 5;
            *(sbyte*)((nint)style + 36) = 1;
            *(int*)((nint)style + 40) = 12;
            *(short*)((nint)style + 38) = 1;
            *(double*)((nint)style + 48) = 10.0;
            return style;
        }

        /// <summary>
        /// Same steps as ClearLinDots, applied to the CArcLinInfo embedded at self+4, so the buffer
        /// cleared is at self+8.
        /// </summary>
        internal unsafe static void ClearEmbeddedLinDots(std.vk* self)
        {
            CArcLinInfo* _Info = (CArcLinInfo*)((nint)self + 4);
            std.LinkTreeSlot* _Obj = (std.LinkTreeSlot*)((nint)_Info + 4);
            uint _Myval = ((uint)(*(int*)((nint)_Obj + 4)));
            if (_Myval != 0)
            {
                delete((void*)_Myval);
            }

            *(int*)((nint)_Obj + 4) = 0;
            *(int*)((nint)_Obj + 8) = 0;
            *(int*)((nint)_Obj + 12) = 0;
        }

        /// <summary>
        /// Same two-level offset as ClearEmbeddedLinDots (self+4, then +4), with a different outer
        /// type.
        /// </summary>
        internal unsafe static void ClearNestedLinDots(std.LinkTreeHeader* self)
        {
            CArcLinInfo* _Info = (CArcLinInfo*)((nint)self + 4);
            std.LinkTreeSlot* _Obj = (std.LinkTreeSlot*)((nint)_Info + 4);
            uint _Myval = ((uint)(*(int*)((nint)_Obj + 4)));
            if (_Myval != 0)
            {
                delete((void*)_Myval);
            }

            *(int*)((nint)_Obj + 4) = 0;
            *(int*)((nint)_Obj + 8) = 0;
            *(int*)((nint)_Obj + 12) = 0;
        }

        /// <summary>
        /// Stores objID in the word at +20, which GetObjectId reads back.
        /// </summary>
        internal unsafe static void SetObjectId(CStratUnitModel* self, int objID)
        {
            *(int*)((nint)self + 20) = objID;
        }

        internal unsafe static int GetObjectId(CStratUnitModel* self)
        {
            return *(int*)((nint)self + 20);
        }

        /// <summary>
        /// Returns an address inside the model, not a copy, so changes through the result alter the
        /// model directly.
        /// </summary>
        internal unsafe static std.NativeVector* GetUnitSubobject(CStratUnitModel* self)
        {
            return (std.NativeVector*)((nint)self + 40);
        }

        /// <summary>
        /// Only the address is stored as a 32-bit word; nothing is copied.
        /// </summary>
        internal unsafe static void SetArcLinMap(CStratUnitModel* self, std.vi* pArcLinMap)
        {
            *(int*)((nint)self + 68) = (int)pArcLinMap;
        }

        /// <summary>
        /// Stores the address at +72; nothing is copied.
        /// </summary>
        internal unsafe static void SetAssistLinMap(CStratUnitModel* self, std.vi* pAssistLinMap)
        {
            *(int*)((nint)self + 72) = (int)pAssistLinMap;
        }

        /// <summary>
        /// Stores the address at +76; nothing is copied.
        /// </summary>
        internal unsafe static void SetSurAttMap(CStratUnitModel* self, std.vj* pSurAttMap)
        {
            *(int*)((nint)self + 76) = (int)pSurAttMap;
        }

        /// <summary>
        /// Writes both addresses in one call, at +84 and +88, so the two always change together
        /// through this method.
        /// </summary>
        internal unsafe static void SetSecTrackLinAndBound(CStratUnitModel* self, std.ec* pSecTrackLin, std.CfBuffer* pSecBound)
        {
            *(int*)((nint)self + 84) = (int)pSecTrackLin;
            *(int*)((nint)self + 88) = (int)pSecBound;
        }

        /// <summary>
        /// Stores the address at +92; nothing is copied.
        /// </summary>
        internal unsafe static void SetAllStratAttLinMap(CStratUnitModel* self, std.vn* pAllStratAttLinMap)
        {
            *(int*)((nint)self + 92) = (int)pAllStratAttLinMap;
        }

        /// <summary>
        /// Stores the address at +80, between the surface map at +76 and the track line at +84.
        /// </summary>
        internal unsafe static void SetFaultPairMap(CStratUnitModel* self, std.ii* pFaultPairMap)
        {
            *(int*)((nint)self + 80) = (int)pFaultPairMap;
        }

        /// <summary>
        /// The database address occupies the first word of the model, offset 0.
        /// </summary>
        internal unsafe static void SetGeoDataBase(CStratUnitModel* self, CGDataBase* ptGDB)
        {
            *(int*)self = (int)ptGDB;
        }

        /// <summary>
        /// Stores the address at +128; nothing is copied.
        /// </summary>
        internal unsafe static void SetHole(CStratUnitModel* self, std.ee* pHole)
        {
            *(int*)((nint)self + 128) = (int)pHole;
        }

        /// <summary>
        /// The string passed to ReleaseString lies 8 bytes into self.
        /// </summary>
        internal unsafe static void ReleaseNameString(std.vp* self)
        {
            ReleaseString((std.AttitudeData*)((nint)self + 8));
        }

        /// <summary>
        /// Same as ReleaseNameString for a different outer type; the string is also at +8.
        /// </summary>
        internal unsafe static void ReleaseLabelString(std.vq* self)
        {
            ReleaseString((std.AttitudeData*)((nint)self + 8));
        }

        /// <summary>
        /// Returns the fof value shared by every 24-byte dot in linDots, or -1 if the values differ
        /// or the first is already -1. The first and last dots are checked before the loop, so a
        /// mismatch at either end returns early. For example, fof values [2, 2, 2] give 2, while
        /// [2, 3, 2] give -1 when the loop reaches index 1.
        /// </summary>
        internal unsafe static int GetCommonDotSide(CStratUnitModel* self, std.LinkTreeSlot* linDots)
        {
            uint _Myfirst = (uint)(*(int*)((nint)linDots + 4));
            // An empty buffer, including a null first pointer, gets _invalid_parameter_noinfo.
            int _Count = (_Myfirst == 0) ? 0 : (*(int*)((nint)linDots + 8) - (int)_Myfirst) / 24;
            if (_Count == 0)
                _invalid_parameter_noinfo();

            var _First = (D_3DOT*)(*(int*)((nint)linDots + 4));
            int _Val = fof(self, (D_DOT*)_First);
            if (_Val == -1)
                return -1;

            // The size is read again from linDots after the first fof call.
            _Myfirst = (uint)(*(int*)((nint)linDots + 4));
            int _Size = (_Myfirst == 0) ? 0 : (*(int*)((nint)linDots + 8) - (int)_Myfirst) / 24;
            // _Last points at the final dot itself, first + (size - 1) * 24, not one past it.
            var _Last = (D_3DOT*)((nint)_First + _Size * 24 - 24);
            if (fof(self, (D_DOT*)_Last) != _Val)
                return -1;

            _First = (D_3DOT*)((nint)_First + 24);
            // Both bounds move forward by one dot, so the loop covers index 1 through the final
            // dot inclusive.
            _Last = (D_3DOT*)((nint)_Last + 24);
            for (; _First != _Last; _First = (D_3DOT*)((nint)_First + 24))
            {
                if (fof(self, (D_DOT*)_First) != _Val)
                    return -1;
            }

            return _Val;
        }

        /// <summary>
        /// Fills the second surface slot at +24 only when it is below 1. It picks whichever of surA
        /// and surB differs from the first slot at +20: with +20 = 3, +24 = 0, surA = 3 and surB =
        /// 5, slot +24 becomes 5. If +20 equals neither, surA is used. It always returns 1.
        /// </summary>
        internal unsafe static int AssignAssistSurface(CStratUnitModel* self, CArcLinInfo* assistLin, int surA, int surB)
        {
            if (*(int*)((nint)assistLin + 24) < 1)
            {
                if (*(int*)((nint)assistLin + 20) == surA)
                    *(int*)((nint)assistLin + 24) = surB;
                else
                    *(int*)((nint)assistLin + 24) = surA;
            }

            return 1;
        }

        /// <summary>
        /// Passes the structure at self+4 to cln.
        /// </summary>
        internal unsafe static void ClearBoundValues(std.vw* self)
        {
            cln((std.NativeStringBucket*)((nint)self + 4));
        }

        /// <summary>
        /// Same call as ClearBoundValues, on a different outer type.
        /// </summary>
        internal unsafe static void ClearBoundVectors(std.NativeStringHeader* self)
        {
            cln((std.NativeStringBucket*)((nint)self + 4));
        }

        /// <summary>
        /// Deletes the storage of the buffer at self+4 with no per-element step and zeroes its
        /// three words.
        /// </summary>
        internal unsafe static void ClearMarkerBuffer(std.wc* self)
        {
            std.NativeVector* _Obj = (std.NativeVector*)((nint)self + 4);
            uint _Myval = ((uint)(*(int*)((nint)_Obj + 4)));
            if (_Myval != 0)
            {
                delete((void*)_Myval);
            }

            *(int*)((nint)_Obj + 4) = 0;
            *(int*)((nint)_Obj + 8) = 0;
            *(int*)((nint)_Obj + 12) = 0;
        }

        /// <summary>
        /// Same steps as ClearMarkerBuffer for a different outer type.
        /// </summary>
        internal unsafe static void ClearLabelBuffer(std.AttrSlotHeader* self)
        {
            std.NativeVector* _Obj = (std.NativeVector*)((nint)self + 4);
            uint _Myval = ((uint)(*(int*)((nint)_Obj + 4)));
            if (_Myval != 0)
            {
                delete((void*)_Myval);
            }

            *(int*)((nint)_Obj + 4) = 0;
            *(int*)((nint)_Obj + 8) = 0;
            *(int*)((nint)_Obj + 12) = 0;
        }

        /// <summary>
        /// Calls bzd(self, ptSecTrackLin) only when the source is non-null, has storage and holds
        /// at least one 16-byte element. Otherwise byp(self) runs: null, unallocated or empty input
        /// all take the byp path. Both feature-class pointers are stored afterwards either way.
        /// </summary>
        internal unsafe static void LoadSecTrackLayers(Ci_CSecGridAutoMdl* self, std.ec* ptSecTrackLin, CSFeatureCls* ptUserDefinedLinSFcls, CSFeatureCls* ptFaultLin)
        {
            if (ptSecTrackLin != null)
            {
                uint _Myval = ((uint)(*(int*)((nint)ptSecTrackLin + 4)));
                // The byte distance is shifted right by 4, so 16 bytes count as one element and a
                // distance below 16 counts as none.
                if (_Myval != 0 && (uint)(*(int*)((nint)ptSecTrackLin + 8) - (int)_Myval >> 4) > 0u)
                    bzd((std.ec*)self, ptSecTrackLin);
                else
                    byp((std.ec*)self);
            }
            else
                byp((std.ec*)self);

            *(int*)((nint)self + 332) = (int)ptUserDefinedLinSFcls;
            *(int*)((nint)self + 252) = (int)ptFaultLin;
        }

        /// <summary>
        /// Calls gup on the string fields at +124 and +152 with the two given values.
        /// </summary>
        internal unsafe static void SetBoreHoleUrls(Ci_CSecGridAutoMdl* self, sbyte* strBoreHoleUrl, sbyte* strBoreHoleLayUrl)
        {
            gup((std.AttitudeData*)((nint)self + 124), strBoreHoleUrl);
            gup((std.AttitudeData*)((nint)self + 152), strBoreHoleLayUrl);
        }

        /// <summary>
        /// Copies the three 28-byte string fields at 0, 28 and 56 with gup, then passes the fields
        /// at 84 and 100 to ery and fqs. It returns self so calls can be chained.
        /// </summary>
        internal unsafe static CSecFaultInfo* CopyFaultInfo(CSecFaultInfo* self, CSecFaultInfo* other)
        {
            gup((std.AttitudeData*)self, (std.AttitudeData*)other);
            gup((std.AttitudeData*)((nint)self + 28), (std.AttitudeData*)((nint)other + 28));
            gup((std.AttitudeData*)((nint)self + 56), (std.AttitudeData*)((nint)other + 56));
            ery((std.cg*)((nint)self + 84), (std.cg*)((nint)other + 84));
            fqs((std.cb*)((nint)self + 100), (std.cb*)((nint)other + 100));
            return self;
        }

        /// <summary>
        /// The target is the CSecFaultInfo whose address is stored at +340. secFaultInfo is copied
        /// into it, not out of it. It returns 0 without touching anything when no target is set,
        /// and 1 after copying.
        /// </summary>
        internal unsafe static int CopyFaultInfoIfPresent(Ci_CSecGridAutoMdl* self, CSecFaultInfo* secFaultInfo)
        {
            uint _Pvec = ((uint)(*(int*)((nint)self + 340)));
            if (_Pvec == 0)
                return 0;

            CopyFaultInfo((CSecFaultInfo*)_Pvec, secFaultInfo);
            return 1;
        }

        /// <summary>
        /// self is not used; the result is DelSFcls's return value for strUrl.
        /// </summary>
        internal unsafe static int RemoveFeatureClass(Ci_CSecGridAutoMdl* self, std.AttitudeData* strUrl)
        {
            return DelSFcls(strUrl);
        }

        /// <summary>
        /// Returns 0 when no feature class is found for the URL. Otherwise it reads line data from
        /// the class into self, closes the class, then calls frd(self) and returns 1. The close
        /// happens after the read, since the data comes from the open class.
        /// </summary>
        internal unsafe static int LoadLinDataFromUrl(Ci_CSecGridAutoMdl* self, sbyte* chLinUrl)
        {
            CSFeatureCls* ptSFcls = GetSFclsByUrl(chLinUrl);
            if (ptSFcls == null)
                return 0;

            GetLinDataBySFcls((std.ec*)self, ptSFcls);
            CloseSFcls(ptSFcls);
            frd(self);
            return 1;
        }

        /// <summary>
        /// The string passed to ReleaseString is at +4 of self.
        /// </summary>
        internal unsafe static void ReleaseLinkString(std.wg* self)
        {
            ReleaseString((std.AttitudeData*)((nint)self + 4));
        }

        /// <summary>
        /// Same as ReleaseLinkString for a different outer type.
        /// </summary>
        internal unsafe static void ReleaseLinkLabel(std.wh* self)
        {
            ReleaseString((std.AttitudeData*)((nint)self + 4));
        }

        /// <summary>
        /// Orders fault lines by their first int and breaks ties with the int at +4: (2, 9) comes
        /// before (3, 0), and (2, 1) comes before (2, 5). Equal pairs return false both ways, so
        /// this works as a strict less-than.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool IsFaultLinBefore(CStratFaultLin* lin1, CStratFaultLin* lin2)
        {
            int _Right = *(int*)lin2;
            int _Left = *(int*)lin1;
            if (_Left < _Right)
                return true;
            if (_Left == _Right)
                return *(int*)((nint)lin1 + 4) < *(int*)((nint)lin2 + 4);
            return false;
        }

        /// <summary>
        /// Int-element version of AssignFrom: a shift by 2 replaces the division by 12. In the
        /// no-spare-capacity path the old storage is deleted without any per-element call, and a
        /// new block is set up by eug with _Right's size.
        /// </summary>
        internal unsafe static std.IntBuffer* AssignIntVector(std.IntBuffer* _Left, std.IntBuffer* _Right)
        {
            if (_Left != _Right)
            {
                int* _Myfirst_right = (int*)(*(int*)((nint)_Right + 4));
                int* _Mylast_right = null;
                int _Newsize = 0;
                if (_Myfirst_right != null)
                {
                    _Mylast_right = (int*)(*(int*)((nint)_Right + 8));
                    // A byte distance of 20 shifted right by 2 gives 5 ints.
                    _Newsize = (int)_Mylast_right - (int)_Myfirst_right >> 2;
                }

                if (_Newsize == 0)
                {
                    // clear _Left
                    fwk(_Left);
                }
                else
                {
                    int* _Myfirst_left = (int*)(*(int*)((nint)_Left + 4));
                    int _Size_left = (_Myfirst_left == null) ? 0 : (*(int*)((nint)_Left + 8) - (int)_Myfirst_left >> 2);
                    if ((uint)_Newsize <= (uint)_Size_left)
                    {
                        // The return value of CopyIntRangeForward is not used here; the new last
                        // is computed from _Right's count instead.
                        CopyIntRangeForward(_Myfirst_right, _Mylast_right, _Myfirst_left);

                        var _Myfirst_right1 = (int*)(*(int*)((nint)_Right + 4));
                        int _Count = (_Myfirst_right1 == null) ? 0 : (*(int*)((nint)_Right + 8) - (int)_Myfirst_right1 >> 2);
                        *(int*)((nint)_Left + 8) = _Count * 4 + *(int*)((nint)_Left + 4);
                    }
                    else
                    {
                        int _Spare_left = (_Myfirst_left == null) ? 0 : (*(int*)((nint)_Left + 12) - (int)_Myfirst_left >> 2);
                        if ((uint)_Newsize <= (uint)_Spare_left)
                        {
                            // The first GetIntVectorSize(_Left) values overwrite _Left's existing
                            // ints. The values from _Ptr onward are written past the old last.
                            int* _Ptr = _Myfirst_right + GetIntVectorSize(_Left);
                            CopyIntRangeForward(_Myfirst_right, _Ptr, _Myfirst_left);
                            *(int*)((nint)_Left + 8) = (int)CopyIntRangeToEnd(_Left, _Ptr, (int*)(*(int*)((nint)_Right + 8)), (int*)(*(int*)((nint)_Left + 8)));
                        }
                        else
                        {
                            // replace existing with new
                            if (_Myfirst_left != null)
                                delete((void*)_Myfirst_left);
                            // If eug returns false, _Left's last word is left unchanged by this
                            // call.
                            if (eug(_Left, GetIntVectorSize(_Right)))
                                *(int*)((nint)_Left + 8) = (int)CopyIntRangeToEnd(_Left, (int*)(*(int*)((nint)_Right + 4)), (int*)(*(int*)((nint)_Right + 8)), (int*)(*(int*)((nint)_Left + 4)));
                        }
                    }
                }
            }

            return _Left;
        }

        /// <summary>
        /// Returns (last - first) / 4, or 0 when storage is null; 40 bytes gives 10.
        /// </summary>
        internal unsafe static uint GetIntVectorSize(std.IntBuffer* self)
        {
            uint _Myval = ((uint)(*(int*)((nint)self + 4)));
            if (_Myval == 0)
                return 0;
            return (uint)(*(int*)((nint)self + 8) - (int)_Myval >> 2);
        }

        /// <summary>
        /// Word 0 of the iterator is the owner and word 1 is copied from the owner's +4 word.
        /// </summary>
        internal unsafe static std.uk.iterator* CreateUkIterator(std.uk* self, std.uk.iterator* _Result)
        {
            *(int*)((nint)_Result + 4) = *(int*)((nint)self + 4);
            *(int*)_Result = (int)self;
            return _Result;
        }

        /// <summary>
        /// Returns the raw word at +8, reinterpreted as unsigned.
        /// </summary>
        internal unsafe static uint GetUkEndOffset(std.uk* self)
        {
            return ((uint)(*(int*)((nint)self + 8)));
        }

        /// <summary>
        /// Same two-word layout as CreateUkIterator.
        /// </summary>
        internal unsafe static std.us.iterator* CreateUsIterator(std.us* self, std.us.iterator* _Result)
        {
            *(int*)((nint)_Result + 4) = *(int*)((nint)self + 4);
            *(int*)_Result = (int)self;
            return _Result;
        }

        /// <summary>
        /// Same two-word layout as CreateUkIterator.
        /// </summary>
        internal unsafe static std.ul.iterator* CreateUlIterator(std.ul* self, std.ul.iterator* _Result)
        {
            *(int*)((nint)_Result + 4) = *(int*)((nint)self + 4);
            *(int*)_Result = (int)self;
            return _Result;
        }

        /// <summary>
        /// Both iterators must share a non-zero owner in word 0; otherwise
        /// _invalid_parameter_noinfo is called before the positions in word 1 are compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UlConstIteratorEquals(std.ul.const_iterator* _Left, std.ul.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) == *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same owner check as UlConstIteratorEquals, with the position comparison negated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UlConstIteratorNotEquals(std.ul.const_iterator* _Left, std.ul.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) != *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same owner check and comparison as UlConstIteratorEquals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UsConstIteratorEquals(std.us.const_iterator* _Left, std.us.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) == *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same owner check as UsConstIteratorEquals, with the result negated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UsConstIteratorNotEquals(std.us.const_iterator* _Left, std.us.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) != *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Zeroes the owner and position words, so comparing this iterator afterwards goes through
        /// the invalid-parameter report because its owner is 0.
        /// </summary>
        internal unsafe static std.ul.iterator* ResetUlIterator(std.ul.iterator* self)
        {
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            return self;
        }

        /// <summary>
        /// The iterator is treated as its const form for fyo and then returned, so calls can be
        /// chained.
        /// </summary>
        internal unsafe static std.ul.iterator* AdvanceUlIterator(std.ul.iterator* self)
        {
            fyo((std.ul.const_iterator*)self);
            return self;
        }

        /// <summary>
        /// Same pattern as AdvanceUlIterator, using fys.
        /// </summary>
        internal unsafe static std.uk.iterator* AdvanceUkIterator(std.uk.iterator* self)
        {
            fys((std.uk.const_iterator*)self);
            return self;
        }

        /// <summary>
        /// Same owner check as the other comparisons, returning true when positions differ.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UkConstIteratorNotEquals(std.uk.const_iterator* _Left, std.uk.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) != *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same two-word layout as CreateUkIterator.
        /// </summary>
        internal unsafe static std.um.iterator* CreateUmIterator(std.um* self, std.um.iterator* _Result)
        {
            *(int*)((nint)_Result + 4) = *(int*)((nint)self + 4);
            *(int*)_Result = (int)self;
            return _Result;
        }

        /// <summary>
        /// Same pattern as AdvanceUlIterator, using gec.
        /// </summary>
        internal unsafe static std.um.iterator* AdvanceUmIterator(std.um.iterator* self)
        {
            gec((std.um.const_iterator*)self);
            return self;
        }

        /// <summary>
        /// Same owner check, returning true when positions differ.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UmConstIteratorNotEquals(std.um.const_iterator* _Left, std.um.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) != *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same pattern as AdvanceUlIterator, using gdn.
        /// </summary>
        internal unsafe static std.us.iterator* AdvanceUsIterator(std.us.iterator* self)
        {
            gdn((std.us.const_iterator*)self);
            return self;
        }

        /// <summary>
        /// Same two-word layout as CreateUkIterator.
        /// </summary>
        internal unsafe static std.uq.iterator* CreateUqIterator(std.uq* self, std.uq.iterator* _Result)
        {
            *(int*)((nint)_Result + 4) = *(int*)((nint)self + 4);
            *(int*)_Result = (int)self;
            return _Result;
        }

        /// <summary>
        /// Same pattern as AdvanceUlIterator, using gep.
        /// </summary>
        internal unsafe static std.uq.iterator* AdvanceUqIterator(std.uq.iterator* self)
        {
            gep((std.uq.const_iterator*)self);
            return self;
        }

        /// <summary>
        /// Same owner check, returning true when positions match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool UqConstIteratorEquals(std.uq.const_iterator* _Left, std.uq.const_iterator* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) == *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Deletes the storage at +4 with no per-element step, then zeroes the three words even
        /// when it was already null.
        /// </summary>
        internal unsafe static void ReleaseXeBuffer(std.ArcLinInfoAllocator* self)
        {
            uint _Myval = ((uint)(*(int*)((nint)self + 4)));
            if (_Myval != 0)
                delete((void*)_Myval);
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            *(int*)((nint)self + 12) = 0;
        }

        /// <summary>
        /// Counts 4-byte elements as (last - first) &gt;&gt; 2, and returns 0 for null storage.
        /// </summary>
        internal unsafe static uint GetXeSize(std.ArcLinInfoAllocator* self)
        {
            uint _Myval = ((uint)(*(int*)((nint)self + 4)));
            if (_Myval == 0)
                return 0;
            return (uint)(*(int*)((nint)self + 8) - (int)_Myval >> 2);
        }

        /// <summary>
        /// Same owner check as the other comparisons, applied to two-word iterators of type std.xf.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe static bool XfConstIteratorNotEquals(std.xf* _Left, std.xf* _Right)
        {
            uint _Myproxy = (uint)(*(int*)_Left);
            if (_Myproxy == 0 || (int)_Myproxy != *(int*)_Right)
                _invalid_parameter_noinfo();
            return *(int*)((nint)_Left + 4) != *(int*)((nint)_Right + 4);
        }

        /// <summary>
        /// Same steps as ReleaseXeBuffer, on a different owner type.
        /// </summary>
        internal unsafe static void ReleaseXhBuffer(std.StratUnitAllocator* self)
        {
            uint _Myval = ((uint)(*(int*)((nint)self + 4)));
            if (_Myval != 0)
                delete((void*)_Myval);
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
            *(int*)((nint)self + 12) = 0;
        }
}
