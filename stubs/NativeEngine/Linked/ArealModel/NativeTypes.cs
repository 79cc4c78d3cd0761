// Stand-in for the native engine's C++ types (MFC/ATL classes, the model and geometry structs) that the
// C++/CLI parts point at. Fields are reached by byte offset; a size is given where pointer arithmetic needs it.
using System.Runtime.InteropServices;

internal unsafe struct CAppendSFclsMdl { }
internal unsafe struct CArcLinInfo { }
internal unsafe struct CAutoUnionEntMdl { }
internal unsafe struct CBtmCreator { }
internal unsafe struct CCreatEntByCut { }
internal unsafe struct CEarthPhysicsMdlApp { }
internal unsafe struct CGeoBaseMdlApp { }
internal unsafe struct CGeoMapArealModelApp { }
internal unsafe struct CGeoSubregionMdlApp { }
internal unsafe struct CGeoSurfaceToEntity { }
internal unsafe struct CLayerEntityCreator { }
internal unsafe struct CRecord { }
internal unsafe struct CSeparationPointMdl { }
internal unsafe struct CSideSurCreator { }
internal unsafe struct CStratFaultLin { }
internal unsafe struct CStratUnitModel { }
internal unsafe struct CfBuffer { }
internal unsafe struct Ci_CAppendSFclsMdl { }
internal unsafe struct Ci_CAutoUnionEntMdl { }
internal unsafe struct Ci_CSecGridAutoMdl { }
internal unsafe struct Ci_CSeparationPointMdl { }
internal unsafe struct ColourValueList { }
internal unsafe struct Condition { }
internal unsafe struct ConditionHolder { }
internal unsafe struct EiList { }
internal unsafe struct G3D
{
    public unsafe struct ColourValue { }
    public unsafe struct Vector3 { }
    public unsafe struct _Trianlge32 { }
}
internal unsafe struct GCHandleHolder { }
internal unsafe struct GeoMdlAPI { }
internal unsafe struct GeoPlanAnalyse { }
internal unsafe struct GeoPlanAnalyseBase { }
internal unsafe struct GeoPoint { }
internal unsafe struct GsContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct HaValue { }
internal unsafe struct HandleBox { }
internal unsafe struct HfNodeList
{
    public unsafe struct _Node { }
}
internal unsafe struct HuAllocator { }
internal unsafe struct IrContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct JaNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct JcNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct KcContainer { }
internal unsafe struct KfContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KgContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KiContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KjContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KkContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KmContainer { }
internal unsafe struct KoConstIterator { }
internal unsafe struct KyContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct KzValue { }
internal unsafe struct LanguageSupport { }
internal unsafe struct LayCondition { }
internal unsafe struct LaySideCondtion { }
internal unsafe struct LhAllocator { }
internal unsafe struct LinkTreeSlot { }
internal unsafe struct ListPosition { }
internal unsafe struct LkNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LlNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LmValue { }
internal unsafe struct LnNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LoNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LpAllocator { }
internal unsafe struct LqNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LrNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LsNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct LtAllocator { }
internal unsafe struct LwAllocator { }
internal unsafe struct LyAllocator { }
internal unsafe struct MaAllocator { }
internal unsafe struct MbAllocator { }
internal unsafe struct McAllocator { }
internal unsafe struct MdHolder { }
internal unsafe struct MeContainer { }
internal unsafe struct MfContainer { }
internal unsafe struct MgContainer
{
    public unsafe struct const_iterator { }
    public unsafe struct iterator { }
}
internal unsafe struct MoValue { }
internal unsafe struct MpNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct MqNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct MrNodeTree
{
    public unsafe struct _Node { }
}
internal unsafe struct MsAllocator { }
internal unsafe struct MtAllocator { }
internal unsafe struct MuAllocator { }
internal unsafe struct NativeStringBucket { }
internal unsafe struct NiBuffer { }
internal unsafe struct NjBuffer { }
internal unsafe struct PATTERN_INFOstruct { }
internal unsafe struct PointComparer { }
internal unsafe struct RegLayInfo { }
internal unsafe struct RegLayLine { }
internal unsafe struct ST_BOX { }
internal unsafe struct ST_RANGE { }
internal unsafe struct ST_RG_TOPS { }
internal unsafe struct ST_TOPS_C { }
internal unsafe struct SvyAttitude { }
internal unsafe struct ThisModule { }
internal unsafe struct TriangleList32 { }
internal unsafe struct Vector3List { }
internal unsafe struct VectorBuffer { }
internal unsafe struct VectorIterator { }
internal unsafe struct ab { }
internal unsafe struct cd { }
internal unsafe struct dq { }
internal unsafe struct ds { }
internal unsafe struct dw
{
    public unsafe struct const_iterator { }
}
internal unsafe struct ea { }
internal unsafe struct ec { }
internal unsafe struct ed { }
internal unsafe struct ej { }
internal unsafe struct ek { }
internal unsafe struct el { }
internal unsafe struct ep { }
internal unsafe struct es { }
internal unsafe struct logic_error { }
internal unsafe struct tagZVelStrcT { }
internal unsafe struct w { }
