/*
 * Helpers for native containers and objects laid out at fixed byte offsets: buffers of 48-byte
 * LayCondition records, linked node trees, two-word iterators and a GeoPlanAnalyse object.
 * Pointers are stored and read as 32-bit ints throughout, so every offset here assumes 4-byte
 * pointers. An iterator holds its owning container at +0 and its current node or element at +4.
 * The comparison helpers check the owner word before comparing positions, and the step helpers
 * pass the iterator to an outside routine that moves it in place. Tree nodes keep links at +0, +4
 * and +8, and payload accessors start at +16; the Destroy*NodeTree routines free whole subtrees
 * using those links and a flag byte that ends each walk. The GeoPlanAnalyse helpers read or write
 * fields at fixed offsets and mostly report 1 for success and 0 for a null argument.
 */
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Both iterators must name the same non-null owner in their +0 word. A null or mismatched
    /// owner goes to the CRT invalid-parameter handler _invalid_parameter_noinfo before any
    /// comparison is made. Equality is then decided only by the position word at +4. Two iterators
    /// built separately on the same node therefore compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KiConstIteratorEquals(KiContainer.const_iterator* iterator, KiContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        // This compares node addresses, not the values stored in the nodes.
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Frees the block whose address is at +4, then zeroes the words at +4, +8 and +12, so
    /// VectorSize reads the buffer as empty afterwards. Zeroing after the delete keeps a second
    /// call from deleting the same block again. With a null block, only the zeroing happens.
    /// </summary>
    internal static unsafe void ClearVectorStorage(VectorBuffer* vector)
    {
        uint storage = (uint)(*(int*)((byte*)vector + 4));
        if (storage != 0u)
        {
            delete((void*)storage);
        }
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        *(int*)((byte*)vector + 12) = 0;
    }

    /// <summary>
    /// Builds a two-word iterator at the first element: the owner word is the vector and the
    /// position is the start pointer at +4. The owner word of result is 0 while the range check
    /// runs and is filled in only afterwards.
    /// </summary>
    internal static unsafe VectorIterator* VectorBegin(VectorBuffer* vector, VectorIterator* result)
    {
        LayCondition* value = (LayCondition*)(*(int*)((byte*)vector + 4));
        *(int*)result = 0;
        // A start beyond the end pointer at +8 means the buffer words disagree. Equal pointers,
        // including two zeros, are the empty case and pass.
        if ((uint)value > (uint)(*(int*)((byte*)vector + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)vector;
        *(int*)((byte*)result + 4) = (int)value;
        return result;
    }

    /// <summary>
    /// Mirrors VectorBegin but positions the iterator at the end pointer (+8), one past the last
    /// 48-byte element. It applies the same start &lt;= end rule, written from the other side.
    /// </summary>
    internal static unsafe VectorIterator* VectorEnd(VectorBuffer* vector, VectorIterator* result)
    {
        LayCondition* value = (LayCondition*)(*(int*)((byte*)vector + 8));
        *(int*)result = 0;
        if ((uint)(*(int*)((byte*)vector + 4)) > (uint)value)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)vector;
        *(int*)((byte*)result + 4) = (int)value;
        return result;
    }

    /// <summary>
    /// The count is (end - start) / 48, where 48 is the size of one LayCondition. Example: a start
    /// of 0x1000 and an end of 0x1090 differ by 144 bytes, giving 3. A null start returns 0 without
    /// reading the end word.
    /// </summary>
    internal static unsafe uint VectorSize(VectorBuffer* vector)
    {
        uint storage = (uint)(*(int*)((byte*)vector + 4));
        int result;
        if (storage == 0u)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((byte*)vector + 8) - (int)storage) / 48;
        }
        return (uint)result;
    }

    /// <summary>
    /// Returns the address start + position * 48 after checking that the buffer has storage and
    /// that position is below the element count. Example: with 3 elements, position 2 gives start +
    /// 96, while position 3 goes to the invalid-parameter handler.
    /// </summary>
    internal static unsafe LayCondition* VectorElementAt(VectorBuffer* vector, uint position)
    {
        uint storage = (uint)(*(int*)((byte*)vector + 4));
        // position is unsigned, so a value cast from a negative int arrives as a huge number and
        // fails this check.
        if (storage == 0u || position >= (uint)((*(int*)((byte*)vector + 8) - (int)storage) / 48))
        {
            _invalid_parameter_noinfo();
        }
        return (LayCondition*)((int)(position * 48u) + *(int*)((byte*)vector + 4));
    }

    /// <summary>
    /// Negation of the equality rule in KiConstIteratorEquals, with the same owner check done
    /// first. The Ky, Kf and Kg versions below repeat this shape for their own iterator types.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KoConstIteratorNotEquals(KoConstIterator* iterator, KoConstIterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) != *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// dgy does all the stepping, working on the same memory. This wrapper only converts the
    /// pointer type and returns the same pointer, so the caller's iterator is changed in place and
    /// the call can be chained.
    /// </summary>
    internal static unsafe KkContainer.iterator* KkIteratorStepForward(KkContainer.iterator* iterator)
    {
        dgy((KkContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same wrapper shape as KkIteratorStepForward, delegating to dgz.
    /// </summary>
    internal static unsafe KyContainer.iterator* KyIteratorStepForward(KyContainer.iterator* iterator)
    {
        dgz((KyContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same owner check and position comparison as KoConstIteratorNotEquals, for the Ky iterator
    /// type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KyConstIteratorNotEquals(KyContainer.const_iterator* iterator, KyContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) != *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Same owner check and position comparison, for the Kf iterator type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KfConstIteratorNotEquals(KfContainer.const_iterator* iterator, KfContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) != *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Same owner check and position comparison, for the Kg iterator type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KgConstIteratorNotEquals(KgContainer.const_iterator* iterator, KgContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) != *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Calls day on the field at +8 inside the holder. The holder's own memory is not freed and
    /// stays with the caller. DestroyLnNodeTree and ReleaseLnNodeBuffer make the same call on the
    /// holder stored at node +16.
    /// </summary>
    internal static unsafe void ReleaseConditionHolder(ConditionHolder* holder)
    {
        day((LaySideCondtion*)((byte*)holder + 8));
    }

    /// <summary>
    /// The payload begins at +16, after the three 4-byte link words at +0, +4 and +8. The returned
    /// pointer points into the node, so it is usable only while the node is allocated.
    /// </summary>
    internal static unsafe long* HfNodeValuePointer(HfNodeList._Node* node)
    {
        return (long*)((byte*)node + 16);
    }

    /// <summary>
    /// Same +16 payload address as the other node accessors, typed as a D_3DOT for Lk nodes.
    /// </summary>
    internal static unsafe D_3DOT* LkNodePointPointer(LkNodeTree._Node* node)
    {
        return (D_3DOT*)((byte*)node + 16);
    }

    /// <summary>
    /// The comparer argument is never read. The result is whatever IsFaultLinBefore returns for the
    /// two points reinterpreted as CStratFaultLin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointsEqual(PointComparer* comparer, D_3DOT* left, D_3DOT* right)
    {
        return IsFaultLinBefore((CStratFaultLin*)left, (CStratFaultLin*)right);
    }

    internal static unsafe long* LlNodeValuePointer(LlNodeTree._Node* node)
    {
        return (long*)((byte*)node + 16);
    }

    /// <summary>
    /// Builds an iterator on the node whose address the container keeps at +4, with the container
    /// itself as the owner word. Nothing is checked, and the iterator refers back to the container,
    /// so it must not be used after the container is gone.
    /// </summary>
    internal static unsafe KjContainer.iterator* MakeKjIterator(KjContainer* container, KjContainer.iterator* result)
    {
        *(int*)((byte*)result + 4) = *(int*)((byte*)container + 4);
        *(int*)result = (int)container;
        return result;
    }

    /// <summary>
    /// Same construction as MakeKjIterator, for the Ir container.
    /// </summary>
    internal static unsafe IrContainer.iterator* MakeIrIterator(IrContainer* container, IrContainer.iterator* result)
    {
        *(int*)((byte*)result + 4) = *(int*)((byte*)container + 4);
        *(int*)result = (int)container;
        return result;
    }

    internal static unsafe long* LnNodeValuePointer(LnNodeTree._Node* node)
    {
        return (long*)((byte*)node + 16);
    }

    /// <summary>
    /// Reads the position word at +4 directly. Unlike the equality helpers, it does not check the
    /// owner word, so an iterator with a null owner still yields its node.
    /// </summary>
    internal static unsafe LkNodeTree._Node* KiConstIteratorNode(KiContainer.const_iterator* iterator)
    {
        return (LkNodeTree._Node*)(*(int*)((byte*)iterator + 4));
    }

    /// <summary>
    /// Returns the address of byte +72 of an Lo node. The node's links sit at +0, +4 and +8, as the
    /// three accessors below show.
    /// </summary>
    internal static unsafe sbyte* LoNodeIsNilFlag(LoNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 72);
    }

    /// <summary>
    /// The left link is the node's first word, so the node's own address doubles as the address of
    /// that link slot.
    /// </summary>
    internal static unsafe LoNodeTree._Node** LoNodeLeftLink(LoNodeTree._Node* node)
    {
        return (LoNodeTree._Node**)node;
    }

    internal static unsafe LoNodeTree._Node** LoNodeParentLink(LoNodeTree._Node* node)
    {
        return (LoNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe LoNodeTree._Node** LoNodeRightLink(LoNodeTree._Node* node)
    {
        return (LoNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Follows the container's +4 word to its head node and returns the address of that node's +4
    /// link, the same slot LoNodeParentLink exposes. Writing through the result changes the head
    /// node, not the container.
    /// </summary>
    internal static unsafe LoNodeTree._Node** KcContainerHeadLink(KcContainer* container)
    {
        return (LoNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// allocator and count are not read. A single delete frees the node whatever count says.
    /// </summary>
    internal static unsafe void DeallocateLoNode(LpAllocator* allocator, LoNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Same owner check and position equality as KiConstIteratorEquals, for Kk iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KkConstIteratorEquals(KkContainer.const_iterator* iterator, KkContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Returns the +4 position word as an Ln node with no owner check.
    /// </summary>
    internal static unsafe LnNodeTree._Node* KkConstIteratorNode(KkContainer.const_iterator* iterator)
    {
        return (LnNodeTree._Node*)(*(int*)((byte*)iterator + 4));
    }

    internal static unsafe LqNodeTree._Node** LqNodeLeftLink(LqNodeTree._Node* node)
    {
        return (LqNodeTree._Node**)node;
    }

    internal static unsafe LqNodeTree._Node** LqNodeRightLink(LqNodeTree._Node* node)
    {
        return (LqNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Follows the container's +4 word to the head node and returns the address of that node's +4
    /// link.
    /// </summary>
    internal static unsafe LqNodeTree._Node** KfContainerHeadLink(KfContainer* container)
    {
        return (LqNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    internal static unsafe LrNodeTree._Node** LrNodeLeftLink(LrNodeTree._Node* node)
    {
        return (LrNodeTree._Node**)node;
    }

    internal static unsafe LrNodeTree._Node** LrNodeRightLink(LrNodeTree._Node* node)
    {
        return (LrNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Same head-node +4 slot as KfContainerHeadLink, typed for Lr nodes.
    /// </summary>
    internal static unsafe LrNodeTree._Node** KgContainerHeadLink(KgContainer* container)
    {
        return (LrNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Same owner check and position equality, for Kj iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool KjConstIteratorEquals(KjContainer.const_iterator* iterator, KjContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Returns the +4 position word as an Ll node with no owner check.
    /// </summary>
    internal static unsafe LlNodeTree._Node* KjConstIteratorNode(KjContainer.const_iterator* iterator)
    {
        return (LlNodeTree._Node*)(*(int*)((byte*)iterator + 4));
    }

    internal static unsafe LsNodeTree._Node** LsNodeLeftLink(LsNodeTree._Node* node)
    {
        return (LsNodeTree._Node**)node;
    }

    internal static unsafe LsNodeTree._Node** LsNodeParentLink(LsNodeTree._Node* node)
    {
        return (LsNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe LsNodeTree._Node** LsNodeRightLink(LsNodeTree._Node* node)
    {
        return (LsNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Frees only the node block and does not touch the buffer in its payload. DestroyLsNodeTree
    /// clears that buffer before each delete.
    /// </summary>
    internal static unsafe void DeallocateLsNode(LtAllocator* allocator, LsNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Reinterprets the value's own address as a long pointer with no offset, so callers read the
    /// first 8 bytes of the HaValue.
    /// </summary>
    internal static unsafe long* HaValuePointer(HaValue* value)
    {
        return (long*)value;
    }

    /// <summary>
    /// Byte +65 of an Lk node is the flag DestroyLkNodeTree tests to end its walk. A nonzero value
    /// marks a node that walk does not free.
    /// </summary>
    internal static unsafe sbyte* LkNodeIsNilFlag(LkNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 65);
    }

    internal static unsafe LkNodeTree._Node** LkNodeLeftLink(LkNodeTree._Node* node)
    {
        return (LkNodeTree._Node**)node;
    }

    internal static unsafe LkNodeTree._Node** LkNodeParentLink(LkNodeTree._Node* node)
    {
        return (LkNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe LkNodeTree._Node** LkNodeRightLink(LkNodeTree._Node* node)
    {
        return (LkNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Like KiContainerHeadLink, but returns the head node's +8 slot (the position LkNodeRightLink
    /// uses) instead of +4.
    /// </summary>
    internal static unsafe LkNodeTree._Node** KiContainerRootLink(KiContainer* container)
    {
        return (LkNodeTree._Node**)(*(int*)((byte*)container + 4) + 8);
    }

    /// <summary>
    /// Same address as the value, typed as a D_3DOT.
    /// </summary>
    internal static unsafe D_3DOT* KzValuePointer(KzValue* value)
    {
        return (D_3DOT*)value;
    }

    internal static unsafe void DeallocateLkNode(LwAllocator* allocator, LkNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Byte +33 of an Ll node is the flag that stops DestroyLlNodeTree.
    /// </summary>
    internal static unsafe sbyte* LlNodeIsNilFlag(LlNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 33);
    }

    internal static unsafe LlNodeTree._Node** LlNodeLeftLink(LlNodeTree._Node* node)
    {
        return (LlNodeTree._Node**)node;
    }

    internal static unsafe LlNodeTree._Node** LlNodeParentLink(LlNodeTree._Node* node)
    {
        return (LlNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe LlNodeTree._Node** LlNodeRightLink(LlNodeTree._Node* node)
    {
        return (LlNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Returns the head node's +8 slot, the same position LlNodeRightLink uses.
    /// </summary>
    internal static unsafe LlNodeTree._Node** KjContainerRootLink(KjContainer* container)
    {
        return (LlNodeTree._Node**)(*(int*)((byte*)container + 4) + 8);
    }

    internal static unsafe long* LmValuePointer(LmValue* value)
    {
        return (long*)value;
    }

    internal static unsafe void DeallocateLlNode(LyAllocator* allocator, LlNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Byte +57 of an Ln node is the flag that stops DestroyLnNodeTree.
    /// </summary>
    internal static unsafe sbyte* LnNodeIsNilFlag(LnNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 57);
    }

    internal static unsafe LnNodeTree._Node** LnNodeLeftLink(LnNodeTree._Node* node)
    {
        return (LnNodeTree._Node**)node;
    }

    internal static unsafe LnNodeTree._Node** LnNodeParentLink(LnNodeTree._Node* node)
    {
        return (LnNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe LnNodeTree._Node** LnNodeRightLink(LnNodeTree._Node* node)
    {
        return (LnNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Returns the head node's +8 slot for the Kk container.
    /// </summary>
    internal static unsafe LnNodeTree._Node** KkContainerRootLink(KkContainer* container)
    {
        return (LnNodeTree._Node**)(*(int*)((byte*)container + 4) + 8);
    }

    /// <summary>
    /// Returns the holder's own address as a long pointer. The field day releases lies 8 bytes
    /// further on.
    /// </summary>
    internal static unsafe long* LcValuePointer(ConditionHolder* value)
    {
        return (long*)value;
    }

    internal static unsafe void DeallocateLnNode(MaAllocator* allocator, LnNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Same in-place wrapper pattern as the other step helpers, delegating to djv.
    /// </summary>
    internal static unsafe KiContainer.iterator* KiIteratorStepForward(KiContainer.iterator* iterator)
    {
        djv((KiContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// count is not read. One delete frees whatever block condition points at.
    /// </summary>
    internal static unsafe void DeallocateLayCondition(LhAllocator* allocator, LayCondition* condition, uint count)
    {
        delete((void*)condition);
    }

    /// <summary>
    /// Same in-place wrapper pattern, delegating to djx.
    /// </summary>
    internal static unsafe KkContainer.iterator* KkIteratorStepBackward(KkContainer.iterator* iterator)
    {
        djx((KkContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same in-place wrapper pattern for Gs iterators, delegating to djy.
    /// </summary>
    internal static unsafe GsContainer.iterator* GsIteratorStepForward(GsContainer.iterator* iterator)
    {
        djy((GsContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Returns the address of byte +40 of an Lq node.
    /// </summary>
    internal static unsafe sbyte* LqNodeIsNilFlag(LqNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 40);
    }

    internal static unsafe LqNodeTree._Node** LqNodeParentLink(LqNodeTree._Node* node)
    {
        return (LqNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe void DeallocateLqNode(MbAllocator* allocator, LqNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Returns the address of byte +32 of an Lr node.
    /// </summary>
    internal static unsafe sbyte* LrNodeIsNilFlag(LrNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    internal static unsafe LrNodeTree._Node** LrNodeParentLink(LrNodeTree._Node* node)
    {
        return (LrNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe void DeallocateLrNode(McAllocator* allocator, LrNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Same in-place wrapper pattern, delegating to dkf.
    /// </summary>
    internal static unsafe KjContainer.iterator* KjIteratorStepForward(KjContainer.iterator* iterator)
    {
        dkf((KjContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same in-place wrapper pattern, delegating to dke.
    /// </summary>
    internal static unsafe KjContainer.iterator* KjIteratorStepBackward(KjContainer.iterator* iterator)
    {
        dke((KjContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same in-place wrapper pattern for Ir iterators, delegating to dkg.
    /// </summary>
    internal static unsafe IrContainer.iterator* IrIteratorStepForward(IrContainer.iterator* iterator)
    {
        dkg((IrContainer.const_iterator*)iterator);
        return iterator;
    }

    internal static unsafe LsNodeTree._Node** KmContainerHeadLink(KmContainer* container)
    {
        return (LsNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Byte +64 sits just before the +65 flag that DestroyLkNodeTree tests.
    /// </summary>
    internal static unsafe sbyte* LkNodeSecondFlag(LkNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 64);
    }

    internal static unsafe LkNodeTree._Node** KiContainerHeadLink(KiContainer* container)
    {
        return (LkNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Byte +32 sits just before the +33 flag that DestroyLlNodeTree tests.
    /// </summary>
    internal static unsafe sbyte* LlNodeSecondFlag(LlNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    internal static unsafe LlNodeTree._Node** KjContainerHeadLink(KjContainer* container)
    {
        return (LlNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Byte +56 sits just before the +57 flag that DestroyLnNodeTree tests.
    /// </summary>
    internal static unsafe sbyte* LnNodeSecondFlag(LnNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 56);
    }

    internal static unsafe LnNodeTree._Node** KkContainerHeadLink(KkContainer* container)
    {
        return (LnNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Returns the address of byte +40 of an Ls node.
    /// </summary>
    internal static unsafe sbyte* LsNodeIsNilFlag(LsNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 40);
    }

    /// <summary>
    /// Frees rootNode and every node below it. Each pass recurses into the right subtree, then
    /// moves to the left child in the loop, then frees the visited node. Recursion depth therefore
    /// grows with the number of right links along a path, not with the size of the tree. The walk
    /// stops at a node whose byte +41 is nonzero, and if rootNode itself has that byte set, nothing
    /// is freed. Before each delete, the payload buffer (block pointer at node +28) is freed and
    /// its three words are zeroed, matching ReleaseLsNodeBuffer.
    /// </summary>
    internal static unsafe void DestroyLsNodeTree(KmContainer* container, LsNodeTree._Node* rootNode)
    {
        LsNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 41) == 0)
        {
            do
            {
                DestroyLsNodeTree(container, (LsNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                // The left link must be read before the delete below, because the node's memory
                // cannot be read once it is freed.
                ptr = (LsNodeTree._Node*)(*(int*)ptr);
                // rootNode still names the node just visited, while ptr already holds its left
                // child.
                MdHolder* holder = (MdHolder*)((byte*)rootNode + 16);
                CfBuffer* buffer = (CfBuffer*)((byte*)holder + 8);
                uint storage = (uint)(*(int*)((byte*)buffer + 4));
                if (storage != 0u)
                {
                    delete((void*)storage);
                }
                *(int*)((byte*)buffer + 4) = 0;
                *(int*)((byte*)buffer + 8) = 0;
                *(int*)((byte*)buffer + 12) = 0;
                delete((void*)rootNode);
                // Advance to the saved left child. The loop condition then tests that child's flag
                // byte.
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 41) == 0);
        }
    }

    /// <summary>
    /// Frees the block at node +28 and zeroes the words at node +28, +32 and +36, without freeing
    /// the node itself.
    /// </summary>
    internal static unsafe void ReleaseLsNodeBuffer(LtAllocator* allocator, LsNodeTree._Node* node)
    {
        MdHolder* holder = (MdHolder*)((byte*)node + 16);
        CfBuffer* buffer = (CfBuffer*)((byte*)holder + 8);
        uint storage = (uint)(*(int*)((byte*)buffer + 4));
        if (storage != 0u)
        {
            delete((void*)storage);
        }
        *(int*)((byte*)buffer + 4) = 0;
        *(int*)((byte*)buffer + 8) = 0;
        *(int*)((byte*)buffer + 12) = 0;
    }

    /// <summary>
    /// Same teardown as DestroyLsNodeTree (recursion on the right, loop on the left) with the stop
    /// flag at +65. Each node block is deleted directly, so any storage owned by its payload is not
    /// released here.
    /// </summary>
    internal static unsafe void DestroyLkNodeTree(KiContainer* container, LkNodeTree._Node* rootNode)
    {
        LkNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 65) == 0)
        {
            do
            {
                DestroyLkNodeTree(container, (LkNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LkNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 65) == 0);
        }
    }

    /// <summary>
    /// Same teardown with the stop flag at +33. The first argument is an allocator rather than a
    /// container, and as in the other variants it is only passed on to the recursive calls.
    /// </summary>
    internal static unsafe void DestroyJaNodeTree(HuAllocator* allocator, JaNodeTree._Node* rootNode)
    {
        JaNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyJaNodeTree(allocator, (JaNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (JaNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Ll nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyLlNodeTree(KjContainer* container, LlNodeTree._Node* rootNode)
    {
        LlNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyLlNodeTree(container, (LlNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LlNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Jc nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyJcNodeTree(IrContainer* container, JcNodeTree._Node* rootNode)
    {
        JcNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyJcNodeTree(container, (JcNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (JcNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Same teardown with the stop flag at +57. Before each delete it calls day on the field at
    /// node +24 (holder at +16, field at holder +8), matching ReleaseLnNodeBuffer.
    /// </summary>
    internal static unsafe void DestroyLnNodeTree(KkContainer* container, LnNodeTree._Node* rootNode)
    {
        LnNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 57) == 0)
        {
            do
            {
                DestroyLnNodeTree(container, (LnNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LnNodeTree._Node*)(*(int*)ptr);
                ConditionHolder* holder = (ConditionHolder*)((byte*)rootNode + 16);
                day((LaySideCondtion*)((byte*)holder + 8));
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 57) == 0);
        }
    }

    /// <summary>
    /// Calls day on node +24 without freeing the node, the same step DestroyLnNodeTree takes before
    /// each delete.
    /// </summary>
    internal static unsafe void ReleaseLnNodeBuffer(MaAllocator* allocator, LnNodeTree._Node* node)
    {
        ConditionHolder* holder = (ConditionHolder*)((byte*)node + 16);
        day((LaySideCondtion*)((byte*)holder + 8));
    }

    /// <summary>
    /// Same teardown for Lo nodes. The byte this loop tests is +73.
    /// </summary>
    internal static unsafe void DestroyLoNodeTree(KcContainer* container, LoNodeTree._Node* rootNode)
    {
        LoNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 73) == 0)
        {
            do
            {
                DestroyLoNodeTree(container, (LoNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LoNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 73) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Lq nodes, stopping at a nonzero byte +41.
    /// </summary>
    internal static unsafe void DestroyLqNodeTree(KfContainer* container, LqNodeTree._Node* rootNode)
    {
        LqNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 41) == 0)
        {
            do
            {
                DestroyLqNodeTree(container, (LqNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LqNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 41) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Lr nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyLrNodeTree(KgContainer* container, LrNodeTree._Node* rootNode)
    {
        LrNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyLrNodeTree(container, (LrNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (LrNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// The forward_iterator_tag carries no data. Following the standard library convention, it is
    /// passed only for its type, which tells dlc what category of iterator first and last are.
    /// </summary>
    internal static unsafe void InsertRangeIntoBuffer(CfBuffer* buffer, ListPosition where, ListPosition first, ListPosition last)
    {
        std.forward_iterator_tag forward_iterator_tag = default(std.forward_iterator_tag);
        dlc(buffer, where, first, last, forward_iterator_tag);
    }

    /// <summary>
    /// Hands first and last to dld along with an input_iterator_tag, then returns list so the call
    /// can be chained.
    /// </summary>
    internal static unsafe LinkTreeSlot* AssignPointRange(LinkTreeSlot* list, D_3DOT* first, D_3DOT* last)
    {
        std.input_iterator_tag input_iterator_tag = default(std.input_iterator_tag);
        dld(list, first, last, input_iterator_tag);
        return list;
    }

    /// <summary>
    /// The buffer is reinterpreted as an ExtraAllocator and passed to dlo with the Kg range and
    /// destination. The returned pointer is dlo's, unchanged.
    /// </summary>
    internal static unsafe D_DOT* CopyRangeToBuffer(CfBuffer* buffer, KgContainer.iterator first, KgContainer.iterator last, D_DOT* destination)
    {
        return dlo(first, last, destination, (ExtraAllocator*)buffer);
    }

    /// <summary>
    /// Moves where by offset steps, one call per step: dhr for each positive step and diz for each
    /// negative one, so an offset of zero does nothing. Example: offset 2 makes two dhr calls and
    /// leaves num at 0, so the second branch is skipped. Offset -3 skips the first loop and makes
    /// three diz calls.
    /// </summary>
    internal static unsafe void KgIteratorOffset(KgContainer.iterator* where, int offset)
    {
        int num = offset;
        if (offset > 0)
        {
            do
            {
                dhr((KgContainer.const_iterator*)where);
                num--;
            }
            while (num > 0);
        }
        if (num < 0)
        {
            // Negation is unchecked here. For int.MinValue, -num stays int.MinValue, yet the uint
            // cast still gives 2147483648, the correct step count.
            uint num2 = (uint)(-num);
            do
            {
                diz((KgContainer.const_iterator*)where);
                num2--;
            }
            while (num2 > 0u);
        }
    }

    /// <summary>
    /// If gyf returns an existing surface for the entity, gxu is called with it and the source
    /// surface first. CreateDepthSurface and then dmc run in that order. The result of
    /// CreateDepthSurface is not used, and the method returns 1 every time.
    /// </summary>
    internal static unsafe int RebuildEntitySurface(CGeoSurfaceToEntity* converter, CAnyEntity* entity, CAnySurface* surface)
    {
        CAnySurface* ptr = gyf(entity);
        if (ptr != null)
        {
            gxu(ptr, surface);
        }
        // CreateDepthSurface calls gyf again on its own, so with no surface it returns 0 after gxu
        // was already skipped here.
        CreateDepthSurface(converter, entity, surface);
        dmc(converter, entity, surface);
        return 1;
    }

    /// <summary>
    /// Calls g_CreateNewSurfaceByDepth_a when the int mode at converter +8 is 0, or
    /// g_CreateNewSurfaceByDepth_b when it is 1. Either way it passes the double stored at
    /// converter +0. Any other mode leaves result at 0. A null surface from gyf returns 0 before
    /// the converter is read.
    /// </summary>
    internal static unsafe int CreateDepthSurface(CGeoSurfaceToEntity* converter, CAnyEntity* entity, CAnySurface* sourceSurface)
    {
        CAnySurface* ptr = gyf(entity);
        if (ptr == null)
        {
            return 0;
        }
        int result = 0;
        // The index is taken before the create call, so it refers to the last item hdz counts at
        // this point. Example: if hdz returns 5, lastIndex is 4.
        int lastIndex = hdz(entity) - 1;
        int mode = *(int*)((byte*)converter + 8);
        if (mode == 0)
        {
            result = g_CreateNewSurfaceByDepth_a(ptr, sourceSurface, *(double*)converter);
        }
        else if (mode == 1)
        {
            result = g_CreateNewSurfaceByDepth_b(ptr, sourceSurface, *(double*)converter);
        }
        // Any result below 1, including the 0 left by an unknown mode, calls hff with the index
        // saved before the create call.
        if (result < 1)
        {
            hff(entity, lastIndex);
        }
        return result;
    }

    /// <summary>
    /// Same construction as MakeKjIterator: the owner word is the container and the position is the
    /// node the container keeps at +4.
    /// </summary>
    internal static unsafe MgContainer.iterator* MakeMgIterator(MgContainer* container, MgContainer.iterator* result)
    {
        *(int*)((byte*)result + 4) = *(int*)((byte*)container + 4);
        *(int*)result = (int)container;
        return result;
    }

    /// <summary>
    /// Same in-place wrapper pattern, delegating to doa.
    /// </summary>
    internal static unsafe MgContainer.iterator* MgIteratorStepForward(MgContainer.iterator* iterator)
    {
        doa((MgContainer.const_iterator*)iterator);
        return iterator;
    }

    internal static unsafe MpNodeTree._Node** MpNodeLeftLink(MpNodeTree._Node* node)
    {
        return (MpNodeTree._Node**)node;
    }

    internal static unsafe MpNodeTree._Node** MpNodeRightLink(MpNodeTree._Node* node)
    {
        return (MpNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Follows the container's +4 word to the head node and returns the address of that node's +4
    /// link.
    /// </summary>
    internal static unsafe MpNodeTree._Node** MeContainerHeadLink(MeContainer* container)
    {
        return (MpNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    internal static unsafe MqNodeTree._Node** MqNodeLeftLink(MqNodeTree._Node* node)
    {
        return (MqNodeTree._Node**)node;
    }

    internal static unsafe MqNodeTree._Node** MqNodeRightLink(MqNodeTree._Node* node)
    {
        return (MqNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Same head-node +4 slot, typed for Mq nodes.
    /// </summary>
    internal static unsafe MqNodeTree._Node** MfContainerHeadLink(MfContainer* container)
    {
        return (MqNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Byte +33 of an Mr node is the flag that stops DestroyMrNodeTree.
    /// </summary>
    internal static unsafe sbyte* MrNodeIsNilFlag(MrNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 33);
    }

    internal static unsafe long* MrNodeValuePointer(MrNodeTree._Node* node)
    {
        return (long*)((byte*)node + 16);
    }

    internal static unsafe MrNodeTree._Node** MrNodeLeftLink(MrNodeTree._Node* node)
    {
        return (MrNodeTree._Node**)node;
    }

    internal static unsafe MrNodeTree._Node** MrNodeRightLink(MrNodeTree._Node* node)
    {
        return (MrNodeTree._Node**)((byte*)node + 8);
    }

    /// <summary>
    /// Same head-node +4 slot, typed for Mr nodes.
    /// </summary>
    internal static unsafe MrNodeTree._Node** MgContainerHeadLink(MgContainer* container)
    {
        return (MrNodeTree._Node**)(*(int*)((byte*)container + 4) + 4);
    }

    /// <summary>
    /// Reinterprets the value's own address as a long pointer with no offset.
    /// </summary>
    internal static unsafe long* MoValuePointer(MoValue* value)
    {
        return (long*)value;
    }

    /// <summary>
    /// Same in-place wrapper pattern, delegating to doh.
    /// </summary>
    internal static unsafe MgContainer.iterator* MgIteratorStepBackward(MgContainer.iterator* iterator)
    {
        doh((MgContainer.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same owner check and position equality as the other const_iterator comparisons, for Mg
    /// iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MgConstIteratorEquals(MgContainer.const_iterator* iterator, MgContainer.const_iterator* other)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0u || (int)container != *(int*)other)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) == *(int*)((byte*)other + 4);
    }

    /// <summary>
    /// Returns the +4 position word as an Mr node with no owner check.
    /// </summary>
    internal static unsafe MrNodeTree._Node* MgConstIteratorNode(MgContainer.const_iterator* iterator)
    {
        return (MrNodeTree._Node*)(*(int*)((byte*)iterator + 4));
    }

    /// <summary>
    /// Byte +32 sits just before the +33 flag that DestroyMpNodeTree tests.
    /// </summary>
    internal static unsafe sbyte* MpNodeSecondFlag(MpNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    internal static unsafe MpNodeTree._Node** MpNodeParentLink(MpNodeTree._Node* node)
    {
        return (MpNodeTree._Node**)((byte*)node + 4);
    }

    /// <summary>
    /// allocator and count are not read. One delete frees the node.
    /// </summary>
    internal static unsafe void DeallocateMpNode(MsAllocator* allocator, MpNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe sbyte* MqNodeSecondFlag(MqNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    internal static unsafe MqNodeTree._Node** MqNodeParentLink(MqNodeTree._Node* node)
    {
        return (MqNodeTree._Node**)((byte*)node + 4);
    }

    internal static unsafe void DeallocateMqNode(MtAllocator* allocator, MqNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    internal static unsafe sbyte* MrNodeSecondFlag(MrNodeTree._Node* node)
    {
        return (sbyte*)((byte*)node + 32);
    }

    internal static unsafe MrNodeTree._Node** MrNodeParentLink(MrNodeTree._Node* node)
    {
        return (MrNodeTree._Node**)((byte*)node + 4);
    }

    /// <summary>
    /// Returns the head node's +8 slot, the same position MrNodeRightLink uses.
    /// </summary>
    internal static unsafe MrNodeTree._Node** MgContainerRootLink(MgContainer* container)
    {
        return (MrNodeTree._Node**)(*(int*)((byte*)container + 4) + 8);
    }

    internal static unsafe void DeallocateMrNode(MuAllocator* allocator, MrNodeTree._Node* node, uint count)
    {
        delete((void*)node);
    }

    /// <summary>
    /// Same right-recursive, left-iterative teardown for Mp nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyMpNodeTree(MeContainer* container, MpNodeTree._Node* rootNode)
    {
        MpNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyMpNodeTree(container, (MpNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (MpNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Mq nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyMqNodeTree(MfContainer* container, MqNodeTree._Node* rootNode)
    {
        MqNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyMqNodeTree(container, (MqNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (MqNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Same teardown for Mr nodes, stopping at a nonzero byte +33.
    /// </summary>
    internal static unsafe void DestroyMrNodeTree(MgContainer* container, MrNodeTree._Node* rootNode)
    {
        MrNodeTree._Node* ptr = rootNode;
        if (*(sbyte*)((byte*)rootNode + 33) == 0)
        {
            do
            {
                DestroyMrNodeTree(container, (MrNodeTree._Node*)(*(int*)((byte*)ptr + 8)));
                ptr = (MrNodeTree._Node*)(*(int*)ptr);
                delete((void*)rootNode);
                rootNode = ptr;
            }
            while (*(sbyte*)((byte*)ptr + 33) == 0);
        }
    }

    /// <summary>
    /// Stores the analyser's address in the creator's first word. Only the address is kept, so the
    /// analyser has to stay alive while the creator uses it. Returns 1 in every case.
    /// </summary>
    internal static unsafe int BindAnalyser(CLayerEntityCreator* creator, GeoPlanAnalyseBase* analyser)
    {
        *(int*)creator = (int)analyser;
        return 1;
    }

    /// <summary>
    /// Reads the pointer stored at +36. This is a different slot from those the setters below write
    /// (+20, +24, +32 and +40).
    /// </summary>
    internal static unsafe CSFeatureCls* GetFeatureClass(GeoPlanAnalyse* analyse)
    {
        return (CSFeatureCls*)(*(int*)((byte*)analyse + 36));
    }

    /// <summary>
    /// A null class returns 0 and leaves the analyser unchanged. Otherwise the pointer is stored at
    /// +20 before dqf runs, so dqf sees the new class. The method returns 1 without looking at
    /// anything dqf reports.
    /// </summary>
    internal static unsafe short SetPrimaryFeatureClass(GeoPlanAnalyse* analyse, CSFeatureCls* featureClass)
    {
        short result;
        if (featureClass == null)
        {
            result = 0;
        }
        else
        {
            *(int*)((byte*)analyse + 20) = (int)featureClass;
            dqf(analyse);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// A null class returns 0 with nothing written. Otherwise the pointer goes to +24 and the
    /// method returns dqg's result, not a fixed 1.
    /// </summary>
    internal static unsafe short SetSecondaryFeatureClass(GeoPlanAnalyse* analyse, CSFeatureCls* featureClass)
    {
        short result;
        if (featureClass == null)
        {
            result = 0;
        }
        else
        {
            *(int*)((byte*)analyse + 24) = (int)featureClass;
            result = dqg(analyse);
        }
        return result;
    }

    /// <summary>
    /// cxs receives the analyser's bucket at +136 first and the caller's bucket second.
    /// ExportSectionMapUrls passes the same two in the opposite order, and that order is the only
    /// difference between the two methods. Both return 1.
    /// </summary>
    internal static unsafe short AssignSectionMapUrls(GeoPlanAnalyse* analyse, NativeStringBucket* sectionMapUrls)
    {
        cxs((NativeStringBucket*)((byte*)analyse + 136), sectionMapUrls);
        return 1;
    }

    internal static unsafe short ExportSectionMapUrls(GeoPlanAnalyse* analyse, NativeStringBucket* sectionMapUrls)
    {
        cxs(sectionMapUrls, (NativeStringBucket*)((byte*)analyse + 136));
        return 1;
    }

    /// <summary>
    /// Returns an address inside the analyser (+152), not a copy, so it stays usable only as long
    /// as the analyser does.
    /// </summary>
    internal static unsafe EiList* GetPlanEiList(GeoPlanAnalyse* analyse)
    {
        return (EiList*)((byte*)analyse + 152);
    }

    /// <summary>
    /// Returns 1 whatever bwl does.
    /// </summary>
    internal static unsafe int SetBoundaryPoints(GeoPlanAnalyse* analyse, LinkTreeSlot* boundaryPoints)
    {
        // The analyser's slot at +168 goes first and the caller's list second. CopyRegLayLine uses
        // the same bwl order for target and source.
        bwl((LinkTreeSlot*)((byte*)analyse + 168), boundaryPoints);
        return 1;
    }

    /// <summary>
    /// Returns the CfBuffer embedded at +184 of the analyser, an interior address rather than a
    /// copy.
    /// </summary>
    internal static unsafe CfBuffer* GetWorkingBuffer(GeoPlanAnalyse* analyse)
    {
        return (CfBuffer*)((byte*)analyse + 184);
    }

    /// <summary>
    /// Copies field by field: the 8 bytes at +0, the list at +8 through bwl, 8 bytes each at +24
    /// and +32, a short at +40 and an int at +44. Bytes +42 and +43 are not written. Returns target
    /// so calls can be chained.
    /// </summary>
    internal static unsafe RegLayLine* CopyRegLayLine(RegLayLine* target, RegLayLine* source)
    {
        *(long*)target = *(long*)source;
        bwl((LinkTreeSlot*)((byte*)target + 8), (LinkTreeSlot*)((byte*)source + 8));
        *(long*)((byte*)target + 24) = *(long*)((byte*)source + 24);
        *(long*)((byte*)target + 32) = *(long*)((byte*)source + 32);
        *(short*)((byte*)target + 40) = *(short*)((byte*)source + 40);
        *(int*)((byte*)target + 44) = *(int*)((byte*)source + 44);
        return target;
    }

    /// <summary>
    /// Passes the field at +8 to ReleaseString, viewed as AttitudeData. ResetLayInfoStorage below
    /// does the same for a RegLayInfo.
    /// </summary>
    internal static unsafe void ResetAttitudeStorage(SvyAttitude* attitude)
    {
        ReleaseString((AttitudeData*)((byte*)attitude + 8));
    }

    internal static unsafe void ResetLayInfoStorage(RegLayInfo* layInfo)
    {
        ReleaseString((AttitudeData*)((byte*)layInfo + 8));
    }

    /// <summary>
    /// Calls clw on the IkBuffer at +24. ClearNjIkBuffer below does the same for an NjBuffer.
    /// </summary>
    internal static unsafe void ClearNiIkBuffer(NiBuffer* buffer)
    {
        clw((IkBuffer*)((byte*)buffer + 24));
    }

    internal static unsafe void ClearNjIkBuffer(NjBuffer* buffer)
    {
        clw((IkBuffer*)((byte*)buffer + 24));
    }

    /// <summary>
    /// A null class returns 0 with nothing written. Otherwise the pointer goes to +40 and drl's
    /// result is returned.
    /// </summary>
    internal static unsafe short SetTertiaryFeatureClass(GeoPlanAnalyse* analyse, CSFeatureCls* featureClass)
    {
        short result;
        if (featureClass == null)
        {
            result = 0;
        }
        else
        {
            *(int*)((byte*)analyse + 40) = (int)featureClass;
            result = drl(analyse);
        }
        return result;
    }

    /// <summary>
    /// Interior address at +212 of the analyser, next to the +152 list returned by GetPlanEiList.
    /// Both stay usable only as long as the analyser does.
    /// </summary>
    internal static unsafe EiList* GetSecondaryEiList(GeoPlanAnalyse* analyse)
    {
        return (EiList*)((byte*)analyse + 212);
    }

    /// <summary>
    /// A null class returns 0 with nothing written. Otherwise the pointer goes to +32 and drz's
    /// result is returned.
    /// </summary>
    internal static unsafe short SetSourceFeatureClass(GeoPlanAnalyse* analyse, CSFeatureCls* featureClass)
    {
        short result;
        if (featureClass == null)
        {
            result = 0;
        }
        else
        {
            *(int*)((byte*)analyse + 32) = (int)featureClass;
            result = drz(analyse);
        }
        return result;
    }
}
