// Stand-in for the native engine's C++ standard library types (vectors, lists, trees, strings) under their
// decompiled names. Fields are reached by byte offset; a size is given where pointer arithmetic needs it.
using System.Runtime.InteropServices;

namespace std
{
    internal unsafe struct ArcLinInfoAllocator { }
    internal unsafe struct AttitudeData { }
    internal unsafe struct AttrSlotHeader { }
    internal unsafe struct AttrSlotOwner { }
    internal unsafe struct ByteTreeAllocator { }
    internal unsafe struct ByteTreeOwner { }
    internal unsafe struct CfBuffer { }
    internal unsafe struct ControlTreeAllocator { }
    internal unsafe struct ControlTreeOwner { }
    internal unsafe struct EiList { }
    internal unsafe struct ExtraAllocator { }
    internal unsafe struct HandleTreeOwner { }
    internal unsafe struct IkBuffer { }
    internal unsafe struct IntBuffer { }
    internal unsafe struct IntTreeOwner { }
    internal unsafe struct KfContainer
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct LinkTreeHeader { }
    internal unsafe struct LinkTreeSlot { }
    internal unsafe struct ListPosition { }
    internal unsafe struct MapTreeOwner { }
    internal unsafe struct NativeAllocator { }
    internal unsafe struct NativeDequeConstIterator { }
    internal unsafe struct NativeIterator { }
    internal unsafe struct NativeListIterator { }
    internal unsafe struct NativeStringBucket { }
    internal unsafe struct NativeStringHeader { }
    internal unsafe struct NativeStringMap { }
    internal unsafe struct NativeTreeKeyPair { }
    internal unsafe struct NativeValueF { }
    internal unsafe struct NativeValueG { }
    internal unsafe struct NativeValueH { }
    internal unsafe struct NativeVector { }
    internal unsafe struct NjBuffer { }
    internal unsafe struct NodeAllocator { }
    internal unsafe struct RecordTreeOwner { }
    internal unsafe struct SeparationTreeAllocator { }
    internal unsafe struct SeparationTreeOwner { }
    internal unsafe struct SetAllocator { }
    internal unsafe struct StratUnitAllocator { }
    internal unsafe struct StringHolderA { }
    internal unsafe struct StringHolderB { }
    internal unsafe struct ValueTreeOwner { }
    internal unsafe struct VectorBuffer { }
    internal unsafe struct aab
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct bu { }
    internal unsafe struct cb { }
    internal unsafe struct cg { }
    internal unsafe struct ci
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct dw { }
    internal unsafe struct ec { }
    internal unsafe struct ed { }
    internal unsafe struct ee { }
    internal unsafe struct ej { }
    internal unsafe struct er { }
    internal unsafe struct ez { }
    internal unsafe struct gf { }
    internal unsafe struct gw { }
    internal unsafe struct hv { }
    internal unsafe struct hz { }
    internal unsafe struct ih { }
    internal unsafe struct ii { }
    internal unsafe struct ij { }
    internal unsafe struct input_iterator_tag { }
    internal unsafe struct iv { }
    internal unsafe struct jd
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct kt { }
    internal unsafe struct mv { }
    internal unsafe struct mw
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct mx
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct my
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct mz
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct na
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct nb { }
    internal unsafe struct nc { }
    internal unsafe struct nd { }
    internal unsafe struct ne { }
    internal unsafe struct ng { }
    internal unsafe struct nh { }
    internal unsafe struct nm { }
    internal unsafe struct nn { }
    internal unsafe struct no { }
    internal unsafe struct np { }
    internal unsafe struct nq
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct nr { }
    internal unsafe struct ns
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct nt
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct nu
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct nv
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct nw { }
    internal unsafe struct nz
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct oa { }
    internal unsafe struct ob
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct oc { }
    internal unsafe struct oe { }
    internal unsafe struct og { }
    internal unsafe struct oh { }
    internal unsafe struct ok { }
    internal unsafe struct ol { }
    internal unsafe struct om { }
    internal unsafe struct oo { }
    internal unsafe struct op { }
    internal unsafe struct ou { }
    internal unsafe struct ua { }
    internal unsafe struct uk
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct ul
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct um
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct uq
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct us
    {
        public unsafe struct const_iterator { }
        public unsafe struct iterator { }
    }
    internal unsafe struct vi { }
    internal unsafe struct vj { }
    internal unsafe struct vk { }
    internal unsafe struct vn { }
    internal unsafe struct vp { }
    internal unsafe struct vq { }
    internal unsafe struct vw { }
    internal unsafe struct wc { }
    internal unsafe struct wg { }
    internal unsafe struct wh { }
    internal unsafe struct xf { }
    internal unsafe struct xz
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yh
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yl
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yn
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yq
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yr
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct ys
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct yt
    {
        public unsafe struct _Node { }
    }
    internal unsafe struct zb { }
    internal unsafe struct zv
    {
        public unsafe struct _Node { }
    }
}
