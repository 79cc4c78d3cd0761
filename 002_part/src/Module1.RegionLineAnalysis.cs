internal partial class Module1 {
    /// <summary>
    /// Runs six analysis passes in a fixed order on the same object, so each later pass sees
    /// whatever the earlier ones left in it. The fourth pass gets two members instead of the whole
    /// object: the hz at offset 264 first and the one at 252 second. ResetState later clears those
    /// same two. The return value is always 1, so callers cannot tell from it whether any pass did
    /// work.
    /// </summary>
    internal static unsafe int RunAnalysis(GeoPlanAnalyse* analyse) {
        Module1.dsp(analyse);
        Module1.dsd(analyse);
        Module1.dsf(analyse);
        Module1.dsk((std.hz*)((nint)analyse + 264), (std.hz*)((nint)analyse + 252));
        Module1.dqh(analyse);
        Module1.drg(analyse);
        return 1;
    }
    /// <summary>
    /// Returns the object to an empty state by releasing each owned member and zeroing its slot.
    /// The handle at 16 and the buffer at 44 are released only when nonzero. A second call
    /// therefore finds zeros in both slots and skips ObjectPool_Close and guj.
    /// </summary>
    internal static unsafe void ResetState(GeoPlanAnalyse* analyse) {
        uint buffer;
        // The pool handle is stored as a 32-bit int at offset 16. Zeroing it after the close means
        // a later reset sees 0 and does not pass it to ObjectPool_Close again.
        uint pool = (uint)(*(int*)((nint)analyse + 16));
        if (pool != 0u) {
            ObjectPool_Close(pool, true);
            *(int*)((nint)analyse + 16) = 0;
        }
        *(int*)((nint)analyse + 20) = 0;
        *(int*)((nint)analyse + 24) = 0;
        *(int*)((nint)analyse + 28) = 0;
        *(int*)((nint)analyse + 32) = 0;
        *(int*)((nint)analyse + 36) = 0;
        *(int*)((nint)analyse + 40) = 0;
        // The word at 44 gets the same nonzero test and clearing as the pool handle, but is
        // released through guj instead.
        buffer = (uint)(*(int*)((nint)analyse + 44));
        if (buffer != 0u) {
            Module1.guj(buffer);
            *(int*)((nint)analyse + 44) = 0;
        }
        // The remaining members are cleared in place through their own release routines. dko
        // handles the three hz members at 228, 252 and 264, and dkp handles the two gw members at
        // 112 and 124.
        Module1.doy((std.ez*)((nint)analyse + 100));
        Module1.ean((std.nc*)((nint)analyse + 52));
        Module1.eai((std.nd*)((nint)analyse + 64));
        Module1.eaj((std.ne*)((nint)analyse + 76));
        Module1.dko((std.hz*)((nint)analyse + 228));
        Module1.eag((std.ij*)((nint)analyse + 88));
        Module1.dkp((std.gw*)((nint)analyse + 112));
        Module1.eao((std.ng*)((nint)analyse + 240));
        Module1.dkp((std.gw*)((nint)analyse + 124));
        Module1.dko((std.hz*)((nint)analyse + 252));
        Module1.dko((std.hz*)((nint)analyse + 264));
        Module1.cun((std.EiList*)((nint)analyse + 152));
        Module1.eam((std.nh*)((nint)analyse + 276));
        Module1.eap((std.kt*)((nint)analyse + 288));
        Module1.eaq((std.ih*)((nint)analyse + 300));
    }
    /// <summary>
    /// Builds an iterator as two 32-bit words: word 0 records the owning tree, and word 1 copies
    /// the tree's word at offset 4. BeginIterMy, BeginIterMz, BeginIterMw and BeginIterNa build the
    /// same layout, and the Equal functions read it back. Storing pointers in int fields ties this
    /// layout to 4-byte pointers.
    /// </summary>
    internal static unsafe std.mx.iterator* BeginIterMx(std.mx* tree, std.mx.iterator* iter) {
        *(int*)((nint)iter + 4) = *(int*)((nint)tree + 4);
        *(int*)iter = (int)tree;
        return iter;
    }
    internal static unsafe std.my.iterator* BeginIterMy(std.my* tree, std.my.iterator* iter) {
        *(int*)((nint)iter + 4) = *(int*)((nint)tree + 4);
        *(int*)iter = (int)tree;
        return iter;
    }
    internal static unsafe std.mz.iterator* BeginIterMz(std.mz* tree, std.mz.iterator* iter) {
        *(int*)((nint)iter + 4) = *(int*)((nint)tree + 4);
        *(int*)iter = (int)tree;
        return iter;
    }
    internal static unsafe std.mw.iterator* BeginIterMw(std.mw* tree, std.mw.iterator* iter) {
        *(int*)((nint)iter + 4) = *(int*)((nint)tree + 4);
        *(int*)iter = (int)tree;
        return iter;
    }
    /// <summary>
    /// Moves the iterator through dxf, which works on the const view of the same two words. It
    /// returns the same pointer so calls can be chained.
    /// </summary>
    internal static unsafe std.mx.iterator* AdvanceIterMx(std.mx.iterator* iter) {
        Module1.dxf((std.mx.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Two iterators compare equal when their node words at offset 4 match. First, both owner words
    /// must be nonzero and identical; otherwise _invalid_parameter_noinfo, the C runtime's
    /// invalid-parameter report, is called. For example, two iterators from BeginIterMx on one tree
    /// share owner and node, so the result is true. Iterators from two different trees fail the
    /// owner check.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIterMx(std.mx.const_iterator* iter, std.mx.const_iterator* _Right) {
        uint owner = (uint)(*(int*)iter);
        if (owner == 0u || (int)owner != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return (byte)(*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
    }
    internal static unsafe std.mw.iterator* AdvanceIterMw(std.mw.iterator* iter) {
        Module1.dxh((std.mw.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Same owner check and node-word comparison as EqualIterMx, applied to mw iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIterMw(std.mw.const_iterator* iter, std.mw.const_iterator* _Right) {
        uint owner = (uint)(*(int*)iter);
        if (owner == 0u || (int)owner != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return (byte)(*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same owner check and node-word comparison, for my iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIterMy(std.my.const_iterator* iter, std.my.const_iterator* _Right) {
        uint owner = (uint)(*(int*)iter);
        if (owner == 0u || (int)owner != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return (byte)(*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
    }
    internal static unsafe std.mz.iterator* AdvanceIterMz(std.mz.iterator* iter) {
        Module1.dxk((std.mz.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Same owner check and node-word comparison, for mz iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIterMz(std.mz.const_iterator* iter, std.mz.const_iterator* _Right) {
        uint owner = (uint)(*(int*)iter);
        if (owner == 0u || (int)owner != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return (byte)(*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
    }
    /// <summary>
    /// Releases only the string at offset 16 of the entry (the attitude at 8, then its field at 8).
    /// The entry itself is not freed here.
    /// </summary>
    internal static unsafe void ReleaseNmBuffer(std.nm* entry) {
        SvyAttitude* attitude = (SvyAttitude*)((nint)entry + 8);
        Module1.ReleaseString((std.AttitudeData*)((nint)attitude + 8));
    }
    /// <summary>
    /// Empties the list at offset 8. When its word at 4 is nonzero, cdo receives that word, the
    /// word at 8 and the list, and then the block at 4 is deleted. All three words are zeroed
    /// whether or not anything was allocated, so a second call only rewrites zeros.
    /// </summary>
    internal static unsafe void ReleaseNoBuffer(std.no* entry) {
        std.ed* list = (std.ed*)((nint)entry + 8);
        uint first = (uint)(*(int*)((nint)list + 4));
        if (first != 0u) {
            Module1.cdo(first, *(int*)((nint)list + 8), (std.gf*)list);
            Module1.delete((void*)*(int*)((nint)list + 4));
        }
        *(int*)((nint)list + 4) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 12) = 0;
    }
    /// <summary>
    /// Accessors for nq nodes: the value byte is at 64 and the link words are at 0, 4 and 8.
    /// FreeSubtreeMv reads the byte at 65 and the words at 0 and 8 of this same layout.
    /// </summary>
    internal static unsafe sbyte* GetNqValueAddress(std.nq._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 64);
    }
    internal static unsafe std.nq._Node** GetNqLeftLink(std.nq._Node* _Pnode) {
        return (std.nq._Node**)_Pnode;
    }
    internal static unsafe std.nq._Node** GetNqRightLink(std.nq._Node* _Pnode) {
        return (std.nq._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.nq._Node** GetNqParentLink(std.nq._Node* _Pnode) {
        return (std.nq._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// The tree's word at offset 4 holds a node address. This returns the address of that node's
    /// word at offset 4 and does not check the node address for zero.
    /// </summary>
    internal static unsafe std.nq._Node** GetMvHeadLink(std.mv* tree) {
        return (std.nq._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    /// <summary>
    /// Deletes the node and ignores the allocator and count arguments. Every other Free...Node
    /// function below that takes an allocator and a count behaves the same way.
    /// </summary>
    internal static unsafe void FreeNrNode(std.nr* allocator, std.nq._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// Releases the string in the node's payload (pair at 16, info at 24, string at 32) but leaves
    /// the node allocated. FreeSubtreeMv performs this same release just before deleting each node.
    /// </summary>
    internal static unsafe void ReleaseNrNode(std.nr* allocator, std.nq._Node* _Ptr) {
        RegLayInfo* info;
        std.np* pair = (std.np*)((nint)_Ptr + 16);
        info = (RegLayInfo*)((nint)pair + 8);
        Module1.ReleaseString((std.AttitudeData*)((nint)info + 8));
    }
    /// <summary>
    /// Keys of ns, nt, nz and nv nodes all start at offset 16, where the stored pair begins.
    /// CastNmToKey and the other key casts therefore read the same leading field of a pair.
    /// </summary>
    internal static unsafe long* GetNsNodeKey(std.ns._Node* _Pnode) {
        return (long*)((nint)_Pnode + 16);
    }
    internal static unsafe long* GetNtNodeKey(std.nt._Node* _Pnode) {
        return (long*)((nint)_Pnode + 16);
    }
    /// <summary>
    /// In nu nodes the payload starts at 16, GetNuColorAddress returns the byte at 56, and this
    /// function returns the byte at 57.
    /// </summary>
    internal static unsafe sbyte* GetNuFlagAddress(std.nu._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 57);
    }
    internal static unsafe D_3DOT* GetNuValueAddress(std.nu._Node* _Pnode) {
        return (D_3DOT*)((nint)_Pnode + 16);
    }
    internal static unsafe std.nu._Node** GetNuLeftLink(std.nu._Node* _Pnode) {
        return (std.nu._Node**)_Pnode;
    }
    internal static unsafe std.nu._Node** GetNuRightLink(std.nu._Node* _Pnode) {
        return (std.nu._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Reads the node address from the tree's offset 4 and returns the address of that node's word
    /// at 4.
    /// </summary>
    internal static unsafe std.nu._Node** GetMzHeadLink(std.mz* tree) {
        return (std.nu._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    /// <summary>
    /// Reinterprets the buffer as a position through a pointer cast. The D_3DOT fields are whatever
    /// bytes lead the buffer.
    /// </summary>
    internal static unsafe D_3DOT* CastToPosition(std.NjBuffer* _Val) {
        return (D_3DOT*)_Val;
    }
    /// <summary>
    /// nv nodes carry marker bytes at 32 and 33. FreeSubtreeMw stops its walk on the byte at 33.
    /// </summary>
    internal static unsafe sbyte* GetNvFlagAddress(std.nv._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 32);
    }
    internal static unsafe sbyte* GetNvSecondFlag(std.nv._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 33);
    }
    internal static unsafe long* GetNvKeyAddress(std.nv._Node* _Pnode) {
        return (long*)((nint)_Pnode + 16);
    }
    internal static unsafe std.nv._Node** GetNvLeftLink(std.nv._Node* _Pnode) {
        return (std.nv._Node**)_Pnode;
    }
    internal static unsafe std.nv._Node** GetNvRightLink(std.nv._Node* _Pnode) {
        return (std.nv._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.nv._Node** GetNvParentLink(std.nv._Node* _Pnode) {
        return (std.nv._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Root and head link functions read the same node address from the tree's offset 4. They
    /// differ only in the word they point into: 8 for the root, 4 for the head.
    /// </summary>
    internal static unsafe std.nv._Node** GetMwRootLink(std.mw* tree) {
        return (std.nv._Node**)(*(int*)((nint)tree + 4) + 8);
    }
    internal static unsafe std.nv._Node** GetMwHeadLink(std.mw* tree) {
        return (std.nv._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    internal static unsafe void FreeNvNode(std.nw* allocator, std.nv._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the node address stored in word 1 of the iterator. Nothing here checks that the
    /// iterator is valid or not at the end.
    /// </summary>
    internal static unsafe std.ns._Node* GetNsNodeFromIter(std.mx.const_iterator* iter) {
        return (std.ns._Node*)(*(int*)((nint)iter + 4));
    }
    internal static unsafe std.nv._Node* GetNvNodeFromIter(std.mw.const_iterator* iter) {
        return (std.nv._Node*)(*(int*)((nint)iter + 4));
    }
    internal static unsafe std.nt._Node* GetNtNodeFromIter(std.my.const_iterator* iter) {
        return (std.nt._Node*)(*(int*)((nint)iter + 4));
    }
    /// <summary>
    /// Delegates the step to dyp on the const view of the same iterator. AdvanceIterMz uses dxk
    /// instead, so the two move the iterator through different routines.
    /// </summary>
    internal static unsafe std.mz.iterator* StepMzIterator(std.mz.iterator* iter) {
        Module1.dyp((std.mz.const_iterator*)iter);
        return iter;
    }
    internal static unsafe std.nu._Node* GetNuNodeFromIter(std.mz.const_iterator* iter) {
        return (std.nu._Node*)(*(int*)((nint)iter + 4));
    }
    /// <summary>
    /// nz keys sit at 16, the same offset as the other key accessors.
    /// </summary>
    internal static unsafe long* GetNzKeyAddress(std.nz._Node* _Pnode) {
        return (long*)((nint)_Pnode + 16);
    }
    /// <summary>
    /// Same two-word iterator layout as BeginIterMx, built for na trees.
    /// </summary>
    internal static unsafe std.na.iterator* BeginIterNa(std.na* tree, std.na.iterator* iter) {
        *(int*)((nint)iter + 4) = *(int*)((nint)tree + 4);
        *(int*)iter = (int)tree;
        return iter;
    }
    /// <summary>
    /// Same owner check and node-word comparison, for na iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualIterNa(std.na.const_iterator* iter, std.na.const_iterator* _Right) {
        uint owner = (uint)(*(int*)iter);
        if (owner == 0u || (int)owner != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return (byte)(*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
    }
    internal static unsafe std.nz._Node* GetNzNodeFromIter(std.na.const_iterator* iter) {
        return (std.nz._Node*)(*(int*)((nint)iter + 4));
    }
    /// <summary>
    /// ob link words are at 0, 4 and 8.
    /// </summary>
    internal static unsafe std.ob._Node** GetObLeftLink(std.ob._Node* _Pnode) {
        return (std.ob._Node**)_Pnode;
    }
    internal static unsafe std.ob._Node** GetObRightLink(std.ob._Node* _Pnode) {
        return (std.ob._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ob._Node** GetObParentLink(std.ob._Node* _Pnode) {
        return (std.ob._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe void FreeObNode(std.oc* allocator, std.ob._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// ns nodes keep their value byte at 104 and their marker byte at 105. FreeSubtreeMx stops its
    /// walk on the byte at 105.
    /// </summary>
    internal static unsafe sbyte* GetNsFlagAddress(std.ns._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 105);
    }
    internal static unsafe std.ns._Node** GetNsLeftLink(std.ns._Node* _Pnode) {
        return (std.ns._Node**)_Pnode;
    }
    internal static unsafe std.ns._Node** GetNsRightLink(std.ns._Node* _Pnode) {
        return (std.ns._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ns._Node** GetNsParentLink(std.ns._Node* _Pnode) {
        return (std.ns._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Returns the address of word 8 in the node that the tree's offset 4 points to.
    /// </summary>
    internal static unsafe std.ns._Node** GetMxRootLink(std.mx* tree) {
        return (std.ns._Node**)(*(int*)((nint)tree + 4) + 8);
    }
    /// <summary>
    /// The key is the first field of the nm pair. Because the pair sits at node offset 16, this
    /// reads the same address that GetNsNodeKey returns for the enclosing node.
    /// </summary>
    internal static unsafe long* CastNmToKey(std.nm* _Val) {
        return (long*)_Val;
    }
    internal static unsafe void FreeNsNode(std.oe* allocator, std.ns._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    internal static unsafe sbyte* GetNtFlagAddress(std.nt._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 41);
    }
    internal static unsafe std.nt._Node** GetNtLeftLink(std.nt._Node* _Pnode) {
        return (std.nt._Node**)_Pnode;
    }
    internal static unsafe std.nt._Node** GetNtRightLink(std.nt._Node* _Pnode) {
        return (std.nt._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.nt._Node** GetNtParentLink(std.nt._Node* _Pnode) {
        return (std.nt._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.nt._Node** GetMyRootLink(std.my* tree) {
        return (std.nt._Node**)(*(int*)((nint)tree + 4) + 8);
    }
    /// <summary>
    /// Same leading-field cast for no pairs.
    /// </summary>
    internal static unsafe long* CastNoToKey(std.no* _Val) {
        return (long*)_Val;
    }
    internal static unsafe void FreeOgNode(std.og* allocator, std.nt._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the byte at 56, one before the byte at 57 that GetNuFlagAddress returns.
    /// </summary>
    internal static unsafe sbyte* GetNuColorAddress(std.nu._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 56);
    }
    /// <summary>
    /// Returns the address of the node's word at 4. GetNuRightLink uses the word at 8.
    /// </summary>
    internal static unsafe std.nu._Node** GetNuHeadLink(std.nu._Node* _Pnode) {
        return (std.nu._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.nu._Node** GetMzRootLink(std.mz* tree) {
        return (std.nu._Node**)(*(int*)((nint)tree + 4) + 8);
    }
    internal static unsafe void FreeOhNode(std.oh* allocator, std.nu._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// Same leading-field cast for nn values.
    /// </summary>
    internal static unsafe long* CastNnToKey(std.nn* _Val) {
        return (long*)_Val;
    }
    /// <summary>
    /// Each Step function hands the iterator to a routine that moves it and returns the same
    /// pointer. This one uses dzq.
    /// </summary>
    internal static unsafe std.mx.iterator* StepMxIterator(std.mx.iterator* iter) {
        Module1.dzq((std.mx.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Uses dzr on the const view of the mw iterator.
    /// </summary>
    internal static unsafe std.mw.iterator* StepMwIterator(std.mw.iterator* iter) {
        Module1.dzr((std.mw.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Uses dzt. StepMyIteratorBack uses dzs on the same iterator layout.
    /// </summary>
    internal static unsafe std.my.iterator* StepMyIterator(std.my.iterator* iter) {
        Module1.dzt((std.my.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Uses dzs instead of the dzt that StepMyIterator calls.
    /// </summary>
    internal static unsafe std.my.iterator* StepMyIteratorBack(std.my.iterator* iter) {
        Module1.dzs((std.my.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// nz nodes keep their marker byte at 57 and their link words at 0, 4 and 8.
    /// </summary>
    internal static unsafe sbyte* GetNzFlagAddress(std.nz._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 57);
    }
    internal static unsafe std.nz._Node** GetNzLeftLink(std.nz._Node* _Pnode) {
        return (std.nz._Node**)_Pnode;
    }
    internal static unsafe std.nz._Node** GetNzRightLink(std.nz._Node* _Pnode) {
        return (std.nz._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.nz._Node** GetNzParentLink(std.nz._Node* _Pnode) {
        return (std.nz._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Returns the address of word 8 in the node that the na tree's offset 4 points to.
    /// </summary>
    internal static unsafe std.nz._Node** GetNaRootLink(std.na* tree) {
        return (std.nz._Node**)(*(int*)((nint)tree + 4) + 8);
    }
    internal static unsafe long* CastOaToKey(std.oa* _Val) {
        return (long*)_Val;
    }
    internal static unsafe void FreeOkNode(std.ok* allocator, std.nz._Node* _Ptr, uint count) {
        Module1.delete((void*)_Ptr);
    }
    /// <summary>
    /// Uses dzy. StepNaIteratorBack uses dzx instead.
    /// </summary>
    internal static unsafe std.na.iterator* StepNaIterator(std.na.iterator* iter) {
        Module1.dzy((std.na.const_iterator*)iter);
        return iter;
    }
    internal static unsafe std.na.iterator* StepNaIteratorBack(std.na.iterator* iter) {
        Module1.dzx((std.na.const_iterator*)iter);
        return iter;
    }
    /// <summary>
    /// Returns the address of word 4 in the node that the nb tree's offset 4 points to.
    /// </summary>
    internal static unsafe std.ob._Node** GetNbHeadLink(std.nb* tree) {
        return (std.ob._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    /// <summary>
    /// The ns value byte at 104 sits just before the marker byte at 105.
    /// </summary>
    internal static unsafe sbyte* GetNsValueAddress(std.ns._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 104);
    }
    internal static unsafe std.ns._Node** GetMxHeadLink(std.mx* tree) {
        return (std.ns._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    internal static unsafe sbyte* GetNtValueAddress(std.nt._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 40);
    }
    internal static unsafe std.nt._Node** GetMyHeadLink(std.my* tree) {
        return (std.nt._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    /// <summary>
    /// The nz value byte at 56 sits just before the marker byte at 57.
    /// </summary>
    internal static unsafe sbyte* GetNzValueAddress(std.nz._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 56);
    }
    internal static unsafe std.nz._Node** GetNaHeadLink(std.na* tree) {
        return (std.nz._Node**)(*(int*)((nint)tree + 4) + 4);
    }
    /// <summary>
    /// Frees a whole subtree. It recurses into the node stored at offset 8 and walks iteratively
    /// along the word at offset 0, so the recursion depth follows only the offset-8 chain. Each
    /// visited node has its string at offset 32 released and is then deleted. The walk stops at a
    /// node whose byte at 65 is nonzero, so nothing is freed if the starting node already has that
    /// byte set. Example: for node A with child B at offset 8 and C at offset 0, B's subtree is
    /// freed first, then A, and the loop continues with C.
    /// </summary>
    internal static unsafe void FreeSubtreeMv(std.mv* tree, std.nq._Node* _Rootnode) {
        std.nq._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 65) == 0) {
            do {
                Module1.FreeSubtreeMv(tree, (std.nq._Node*)(*(int*)((nint)node + 8)));
                // The offset-0 link is read before the current node is deleted, because the node's
                // memory cannot be read after the delete.
                node = (std.nq._Node*)(*(int*)node);
                RegLayInfo* info;
                std.np* pair = (std.np*)((nint)_Rootnode + 16);
                info = (RegLayInfo*)((nint)pair + 8);
                Module1.ReleaseString((std.AttitudeData*)((nint)info + 8));
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 65) == 0);
        }
    }
    /// <summary>
    /// ob nodes keep their marker byte at 144.
    /// </summary>
    internal static unsafe sbyte* GetObFlagAddress(std.ob._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 144);
    }
    /// <summary>
    /// Passes the GeoPoint at offset 24 (pair at 16, plus 8) to eas. The node memory itself is left
    /// to FreeObNode.
    /// </summary>
    internal static unsafe void ClearOcEntry(std.oc* allocator, std.ob._Node* _Ptr) {
        std.om* pair = (std.om*)((nint)_Ptr + 16);
        Module1.eas((GeoPoint*)((nint)pair + 8));
    }
    /// <summary>
    /// Same walk as FreeSubtreeMv, with the stop byte at 105. Each node's string at offset 32 is
    /// released before the node is deleted.
    /// </summary>
    internal static unsafe void FreeSubtreeMx(std.mx* tree, std.ns._Node* _Rootnode) {
        std.ns._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 105) == 0) {
            do {
                Module1.FreeSubtreeMx(tree, (std.ns._Node*)(*(int*)((nint)node + 8)));
                node = (std.ns._Node*)(*(int*)node);
                SvyAttitude* attitude;
                std.nm* pair = (std.nm*)((nint)_Rootnode + 16);
                attitude = (SvyAttitude*)((nint)pair + 8);
                Module1.ReleaseString((std.AttitudeData*)((nint)attitude + 8));
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 105) == 0);
        }
    }
    /// <summary>
    /// Performs the per-node release that FreeSubtreeMx does inline, without deleting the node.
    /// </summary>
    internal static unsafe void FreeOeNode(std.oe* allocator, std.ns._Node* _Ptr) {
        SvyAttitude* attitude;
        std.nm* pair = (std.nm*)((nint)_Ptr + 16);
        attitude = (SvyAttitude*)((nint)pair + 8);
        Module1.ReleaseString((std.AttitudeData*)((nint)attitude + 8));
    }
    /// <summary>
    /// Same walk over jd nodes, stopping at the byte at 73. ClearJdNode empties each node's point
    /// list before the node is deleted.
    /// </summary>
    internal static unsafe void FreeSubtreeHv(std.hv* tree, std.jd._Node* _Rootnode) {
        std.jd._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 73) == 0) {
            do {
                Module1.FreeSubtreeHv(tree, (std.jd._Node*)(*(int*)((nint)node + 8)));
                node = (std.jd._Node*)(*(int*)node);
                Module1.ClearJdNode(_Rootnode);
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 73) == 0);
        }
    }
    /// <summary>
    /// Same walk over nt nodes, stopping at the byte at 41. ClearNtNode empties each node's list
    /// before the node is deleted.
    /// </summary>
    internal static unsafe void FreeSubtreeMy(std.my* tree, std.nt._Node* _Rootnode) {
        std.nt._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 41) == 0) {
            do {
                Module1.FreeSubtreeMy(tree, (std.nt._Node*)(*(int*)((nint)node + 8)));
                node = (std.nt._Node*)(*(int*)node);
                Module1.ClearNtNode(_Rootnode);
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 41) == 0);
        }
    }
    /// <summary>
    /// Passes the buffer at node offset 40 (entry at 16, plus 24) to clw. The node itself is not
    /// freed.
    /// </summary>
    internal static unsafe void ClearOhEntry(std.oh* allocator, std.nu._Node* _Ptr) {
        std.NjBuffer* entry = (std.NjBuffer*)((nint)_Ptr + 16);
        Module1.clw((std.IkBuffer*)((nint)entry + 24));
    }
    /// <summary>
    /// Same walk over nv nodes, stopping at the byte at 33. Nodes are deleted with no payload
    /// release.
    /// </summary>
    internal static unsafe void FreeSubtreeMw(std.mw* tree, std.nv._Node* _Rootnode) {
        std.nv._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 33) == 0) {
            do {
                Module1.FreeSubtreeMw(tree, (std.nv._Node*)(*(int*)((nint)node + 8)));
                node = (std.nv._Node*)(*(int*)node);
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 33) == 0);
        }
    }
    /// <summary>
    /// Same walk over nz nodes, stopping at the byte at 57. Nodes are deleted with no payload
    /// release.
    /// </summary>
    internal static unsafe void FreeSubtreeNa(std.na* tree, std.nz._Node* _Rootnode) {
        std.nz._Node* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 57) == 0) {
            do {
                Module1.FreeSubtreeNa(tree, (std.nz._Node*)(*(int*)((nint)node + 8)));
                node = (std.nz._Node*)(*(int*)node);
                Module1.delete((void*)_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 57) == 0);
        }
    }
    /// <summary>
    /// Frees the point storage of the line at entry offset 8, whose three words sit at entry
    /// offsets 20, 24 and 28, then zeroes those words. Unlike ClearNtNode, no per-element call
    /// comes before the delete.
    /// </summary>
    internal static unsafe void ClearOlLine(std.ol* entry) {
        std.LinkTreeSlot* points;
        uint first;
        RegLayLine* line = (RegLayLine*)((nint)entry + 8);
        points = (std.LinkTreeSlot*)((nint)line + 8);
        first = (uint)(*(int*)((nint)points + 4));
        if (first != 0u) {
            Module1.delete((void*)first);
        }
        *(int*)((nint)points + 4) = 0;
        *(int*)((nint)points + 8) = 0;
        *(int*)((nint)points + 12) = 0;
    }
    /// <summary>
    /// Releases only the string at entry offset 16.
    /// </summary>
    internal static unsafe void ClearOoEntry(std.oo* entry) {
        SvyAttitude* attitude = (SvyAttitude*)((nint)entry + 8);
        Module1.ReleaseString((std.AttitudeData*)((nint)attitude + 8));
    }
    /// <summary>
    /// Here the point storage starts directly at entry offset 8, so the words freed and zeroed are
    /// at 12, 16 and 20.
    /// </summary>
    internal static unsafe void ClearOpLine(std.op* entry) {
        std.LinkTreeSlot* points = (std.LinkTreeSlot*)((nint)entry + 8);
        uint first = (uint)(*(int*)((nint)points + 4));
        if (first != 0u) {
            Module1.delete((void*)first);
        }
        *(int*)((nint)points + 4) = 0;
        *(int*)((nint)points + 8) = 0;
        *(int*)((nint)points + 12) = 0;
    }
    internal static unsafe void ClearJdNode(std.jd._Node* node) {
        std.LinkTreeSlot* points;
        uint first;
        RegLayLine* line;
        std.iv* pair = (std.iv*)((nint)node + 16);
        line = (RegLayLine*)((nint)pair + 8);
        points = (std.LinkTreeSlot*)((nint)line + 8);
        first = (uint)(*(int*)((nint)points + 4));
        if (first != 0u) {
            Module1.delete((void*)first);
        }
        *(int*)((nint)points + 4) = 0;
        *(int*)((nint)points + 8) = 0;
        *(int*)((nint)points + 12) = 0;
    }
    /// <summary>
    /// Applies the same steps as ReleaseNoBuffer to the pair at node offset 16, so the list words
    /// touched are at 28, 32 and 36.
    /// </summary>
    internal static unsafe void ClearNtNode(std.nt._Node* node) {
        std.ed* list;
        uint first;
        std.no* pair = (std.no*)((nint)node + 16);
        list = (std.ed*)((nint)pair + 8);
        first = (uint)(*(int*)((nint)list + 4));
        if (first != 0u) {
            Module1.cdo(first, *(int*)((nint)list + 8), (std.gf*)list);
            Module1.delete((void*)*(int*)((nint)list + 4));
        }
        *(int*)((nint)list + 4) = 0;
        *(int*)((nint)list + 8) = 0;
        *(int*)((nint)list + 12) = 0;
    }
    /// <summary>
    /// From here through NoOpAnalyse, every analyser query and setter ignores its arguments.
    /// Integer results are always 0, pointer results are always null, and no output parameter is
    /// written.
    /// </summary>
    internal static unsafe short GetRegionFeatureClass(GeoPlanAnalyseBase* analyser, CSFeatureCls* ptRegSFcls) {
        return 0;
    }
    /// <summary>
    /// regDotList and lPntList are left exactly as the caller passed them.
    /// </summary>
    internal static unsafe short BuildRegionDotList(GeoPlanAnalyseBase* analyser, long regID, std.CfBuffer* regDotList, std.NativeVector* lPntList) {
        return 0;
    }
    internal static unsafe short SetMapSurfaceClass(GeoPlanAnalyseBase* analyser, CSFeatureCls* pszMapSurSFcls) {
        return 0;
    }
    /// <summary>
    /// Returns null for any analyser, so a caller that dereferences the result must test it first.
    /// </summary>
    internal static unsafe CSFeatureCls* GetMapSurfaceClass(GeoPlanAnalyseBase* analyser) {
        return null;
    }
    internal static unsafe short GetSecMapUrlList(GeoPlanAnalyseBase* analyser, std.NativeStringBucket* strSecMapUrlList) {
        return 0;
    }
    internal static unsafe short SetSecMapUrlList(GeoPlanAnalyseBase* analyser, std.NativeStringBucket* strSecMapUrlList) {
        return 0;
    }
    internal static unsafe short SetUrl(GeoPlanAnalyseBase* analyser, CSFeatureCls* pszUrl) {
        return 0;
    }
    internal static unsafe short SetAttUrl(GeoPlanAnalyseBase* analyser, CSFeatureCls* pszAttUrl) {
        return 0;
    }
    internal static unsafe short SetSurfaceClass(GeoPlanAnalyseBase* analyser, CSFeatureCls* pszSFcls) {
        return 0;
    }
    internal static unsafe int GetLinkIdsByVlin(GeoPlanAnalyseBase* analyser, std.EiList* vlinIds) {
        return 0;
    }
    internal static unsafe int GetBoundPointList(GeoPlanAnalyseBase* analyser, std.LinkTreeSlot* boundPntList) {
        return 0;
    }
    internal static unsafe int GetQLinList(GeoPlanAnalyseBase* analyser, std.EiList* QLinList) {
        return 0;
    }
    /// <summary>
    /// lLinType is not written, so the caller's variable keeps its previous value.
    /// </summary>
    internal static unsafe int GetLinType(GeoPlanAnalyseBase* analyser, long linId, int* lLinType) {
        return 0;
    }
    /// <summary>
    /// Returns null for every id.
    /// </summary>
    internal static unsafe RegLayLine* FindLineById(GeoPlanAnalyseBase* analyser, long linId) {
        return null;
    }
    internal static unsafe int FillLine(GeoPlanAnalyseBase* analyser, RegLayLine* lin, long linId) {
        return 0;
    }
    /// <summary>
    /// linId is not written.
    /// </summary>
    internal static unsafe int GetLineId(GeoPlanAnalyseBase* analyser, RegLayLine* lin, long* linId) {
        return 0;
    }
    internal static unsafe int AddSecLine(GeoPlanAnalyseBase* analyser, std.ed* secLinList, long linId) {
        return 0;
    }
    internal static unsafe int RemoveSecLine(GeoPlanAnalyseBase* analyser, std.ed* secLinList, long linId) {
        return 0;
    }
    internal static unsafe int GetLayCdtsByPos(GeoPlanAnalyseBase* analyser, std.VectorBuffer* vlayCdts, D_3DOT* dpos) {
        return 0;
    }
    /// <summary>
    /// The layer condition checks here and below return 0 whatever the point, distance or line id.
    /// </summary>
    internal static unsafe int CheckLayCdtPoint(GeoPlanAnalyseBase* analyser, Condition* layCdt, D_3DOT* pnt) {
        return 0;
    }
    internal static unsafe int CheckLayCdtDistance(GeoPlanAnalyseBase* analyser, Condition* layCdt, D_3DOT* pnt, double dlen) {
        return 0;
    }
    internal static unsafe int CheckLayCdtAtPoint(GeoPlanAnalyseBase* analyser, Condition* layCdt, D_3DOT* pnt) {
        return 0;
    }
    internal static unsafe int CheckLaySideCondition(GeoPlanAnalyseBase* analyser, LaySideCondtion* layCdt, long linId) {
        return 0;
    }
    internal static unsafe int CheckOppositeSide(GeoPlanAnalyseBase* analyser, LaySideCondtion* layCdt, long linId) {
        return 0;
    }
    internal static unsafe int GetLaySideByLine(GeoPlanAnalyseBase* analyser, long linId) {
        return 0;
    }
    /// <summary>
    /// Returns null for every line id.
    /// </summary>
    internal static unsafe LaySideCondtion* FindLaySideCondition(GeoPlanAnalyseBase* analyser, long linId) {
        return null;
    }
    internal static unsafe short SetSurfaceClassById(GeoPlanAnalyseBase* analyser, CSFeatureCls* pszSFcls) {
        return 0;
    }
    internal static unsafe int GetVlinIds(GeoPlanAnalyseBase* analyser, std.EiList* vlinIds) {
        return 0;
    }
    internal static unsafe int FillLinBoundary(GeoPlanAnalyseBase* analyser, std.LinkTreeSlot* lin, long linId) {
        return 0;
    }
    internal static unsafe int AddRecordLine(GeoPlanAnalyseBase* analyser, CRecord* rcd, long linId) {
        return 0;
    }
    internal static unsafe std.EiList* GetRegionLinkList(GeoPlanAnalyseBase* analyser) {
        return null;
    }
    internal static unsafe int SetRecordRegion(GeoPlanAnalyseBase* analyser, CRecord* rcd, long regId) {
        return 0;
    }
    internal static unsafe std.EiList* GetLinIdsByReg(GeoPlanAnalyseBase* analyser, long regId) {
        return null;
    }
    internal static unsafe int SetLinIdsByReg(GeoPlanAnalyseBase* analyser, std.EiList* linIdList, long regId) {
        return 0;
    }
    internal static unsafe std.EiList* GetLinIdsByObj(GeoPlanAnalyseBase* analyser, long ObjId) {
        return null;
    }
    internal static unsafe int SetLinIdsByObj(GeoPlanAnalyseBase* analyser, std.EiList* linIdList, long ObjId) {
        return 0;
    }
    /// <summary>
    /// ppAnySur is not written, so it keeps whatever the caller stored in it.
    /// </summary>
    internal static unsafe int GetAnySurfaceByReg(GeoPlanAnalyseBase* analyser, CAnySurface** ppAnySur, long regId) {
        return 0;
    }
    internal static unsafe int FillRegLayInfo(GeoPlanAnalyseBase* analyser, RegLayInfo* regInfo, long regId) {
        return 0;
    }
    internal static unsafe int FillPatternInfo(GeoPlanAnalyseBase* analyser, PATTERN_INFOstruct* surInfo, long regID) {
        return 0;
    }
    internal static unsafe int GetVlinIdsAlt(GeoPlanAnalyseBase* analyser, std.EiList* vlinIds) {
        return 0;
    }
    internal static unsafe int CheckLinBoundary(GeoPlanAnalyseBase* analyser, std.LinkTreeSlot* lin, long linId) {
        return 0;
    }
    /// <summary>
    /// Returns 0 for any analyser.
    /// </summary>
    internal static unsafe int ValidateAnalyser(GeoPlanAnalyseBase* analyser) {
        return 0;
    }
    internal static unsafe void NoOpAnalyse(GeoPlanAnalyseBase* analyser) {
    }
    /// <summary>
    /// Passes the member at offset 4 to eaq, the routine ResetState also uses for its ih at 300. It
    /// then clears the analyser pointer that InitSideSurCreator stored at offset 0.
    /// </summary>
    internal static unsafe void ReleaseSideSurCreator(CSideSurCreator* creator) {
        Module1.eaq((std.ih*)((nint)creator + 4));
        *(int*)creator = 0;
    }
    /// <summary>
    /// Only stores the analyser pointer at offset 0 as a 32-bit value. The member at offset 4 is
    /// not initialised here.
    /// </summary>
    internal static unsafe void InitSideSurCreator(CSideSurCreator* creator, GeoPlanAnalyseBase* pAnalyser) {
        *(int*)creator = (int)pAnalyser;
    }
    /// <summary>
    /// Zeroes the double at 16, the int right after it at 24, and the ints at 4, 8 and 0. Bytes 12
    /// to 15 are not written. It returns the same pointer so construction can be chained.
    /// </summary>
    internal static unsafe CBtmCreator* InitBtmCreator(CBtmCreator* creator) {
        *(double*)((nint)creator + 16) = 0d;
        *(int*)((nint)creator + 16 + 8) = 0;
        *(int*)((nint)creator + 4) = 0;
        *(int*)((nint)creator + 8) = 0;
        *(int*)creator = 0;
        return creator;
    }
    /// <summary>
    /// Releases the storage starting at the word at 4. hgl receives that start and the byte span up
    /// to the word at 12, and then all three words are zeroed. Example: a start of 1000 and a
    /// word-12 value of 1016 give a span of 16.
    /// </summary>
    internal static unsafe void ClearOuBuffer(std.ou* buffer) {
        uint first = (uint)(*(int*)((nint)buffer + 4));
        if (first != 0u) {
            Module1.hgl((std.bu*)buffer, first, (uint)(*(int*)((nint)buffer + 12)) - first);
        }
        *(int*)((nint)buffer + 4) = 0;
        *(int*)((nint)buffer + 8) = 0;
        *(int*)((nint)buffer + 12) = 0;
    }
    /// <summary>
    /// Returns the address of byte _Pos. The index must be below the used size, which is the word
    /// at 8 minus the start at 4. A null start, or an index equal to or above that size, calls
    /// _invalid_parameter_noinfo. With start 1000 and used end 1005, positions 0 to 4 pass and 5
    /// does not.
    /// </summary>
    internal static unsafe sbyte* GetOuAt(std.ou* buffer, uint _Pos) {
        uint first = (uint)(*(int*)((nint)buffer + 4));
        if (first == 0u || _Pos >= (uint)(*(int*)((nint)buffer + 8) - (int)first)) {
            _invalid_parameter_noinfo();
        }
        return (sbyte*)((int)_Pos + *(int*)((nint)buffer + 4));
    }
    /// <summary>
    /// Returns the used size in bytes: the word at 8 minus the start at 4, or 0 when the start is
    /// null. For start 1000 and end 1005 the result is 5.
    /// </summary>
    internal static unsafe uint GetOuSize(std.ou* buffer) {
        uint first = (uint)(*(int*)((nint)buffer + 4));
        int size;
        if (first == 0u) {
            size = 0;
        } else {
            size = *(int*)((nint)buffer + 8) - (int)first;
        }
        return (uint)size;
    }
    /// <summary>
    /// Writes the byte at _Val into _Count consecutive bytes from _Ptr and returns the address just
    /// past them. With _Count 3 it fills three bytes and returns _Ptr plus 3; with 0 it writes
    /// nothing and returns _Ptr. The buffer argument is not used.
    /// </summary>
    internal static unsafe sbyte* FillOuChars(std.ou* buffer, sbyte* _Ptr, uint _Count, sbyte* _Val) {
        sbyte* cursor;
        uint remaining = _Count;
        cursor = _Ptr;
        if (0u < _Count) {
            do {
                *cursor = *_Val;
                remaining = remaining - 1u;
                cursor = (sbyte*)((nint)cursor + 1);
            } while (remaining > 0u);
        }
        return (sbyte*)((nint)_Ptr + (int)_Count);
    }
    /// <summary>
    /// Copies the bytes from _First up to _Last into _Ptr with memmove_s, which allows overlapping
    /// ranges, and returns the end of the copy. The destination size given to memmove_s equals the
    /// count, so the caller must have that much room at _Ptr. For _First 10, _Last 14 and _Ptr 30
    /// it copies 4 bytes and returns 34.
    /// </summary>
    internal static unsafe sbyte* CopyOuRange(std.ou* buffer, sbyte* _First, sbyte* _Last, sbyte* _Ptr) {
        uint count = (uint)(int)((nint)_Last - (nint)_First);
        nint end = (int)count + (nint)_Ptr;
        if (count > 0u) {
            memmove_s((void*)_Ptr, count, (void*)_First, count);
        }
        return (sbyte*)end;
    }
    /// <summary>
    /// Places the range from _First up to _Last so that it ends at _Dest, and returns the new
    /// start, _Dest minus the length. For _First 10, _Last 14 and _Dest 30, the bytes land at 26 to
    /// 29 and 26 is returned. With a length of zero or less nothing is copied, but _Dest minus the
    /// length is still returned.
    /// </summary>
    internal static unsafe sbyte* MoveCharRange(sbyte* _First, sbyte* _Last, sbyte* _Dest) {
        int count = (int)((nint)_Last - (nint)_First);
        sbyte* start = (sbyte*)((nint)_Dest - count);
        if (count > 0) {
            memmove_s((void*)start, (uint)count, (void*)_First, (uint)count);
        }
        return start;
    }
    /// <summary>
    /// Zeroes the depth fields at 16 (a double) and 24 (an int), then initialises the entity at 36
    /// through gvs. ReleaseCutEntity undoes the gvs step with gvr on the same offset.
    /// </summary>
    internal static unsafe CCreatEntByCut* InitCutEntity(CCreatEntByCut* creator) {
        MappingDepth* depth = (MappingDepth*)((nint)creator + 16);
        *(double*)depth = 0d;
        *(int*)((nint)depth + 8) = 0;
        Module1.gvs((CAnyEntity*)((nint)creator + 36));
        return creator;
    }
    /// <summary>
    /// Pairs with InitCutEntity. The depth fields are left unchanged.
    /// </summary>
    internal static unsafe void ReleaseCutEntity(CCreatEntByCut* creator) {
        Module1.gvr((CAnyEntity*)((nint)creator + 36));
    }
}
