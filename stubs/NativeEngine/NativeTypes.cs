// Stand-in for the native engine's C++ types (MFC/ATL classes, the model and geometry structs) that the
// C++/CLI parts point at. Fields are reached by byte offset; a size is given where pointer arithmetic needs it.
using System.Runtime.InteropServices;

public unsafe struct AFX_MSGMAP { }
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct BxBuffer
{
    [FieldOffset(4)] public int _first;
    [FieldOffset(8)] public int _last;
    [FieldOffset(12)] public int _end;
    public D_3DOT* _First { get { return (D_3DOT*)(nint)_first; } set { _first = (int)(nint)value; } }
    public D_3DOT* _Last { get { return (D_3DOT*)(nint)_last; } set { _last = (int)(nint)value; } }
    public D_3DOT* _End { get { return (D_3DOT*)(nint)_end; } set { _end = (int)(nint)value; } }
}
public unsafe struct CATT_STRU { }
public unsafe struct CAnyEntity { }
public unsafe struct CAnyLine { }
public unsafe struct CAnySurface { }
public unsafe struct CArchive { }
public unsafe struct CAssistLinCutInfo { }
public unsafe struct CBHImport { }
public unsafe struct CColorTable { }
public unsafe struct CDemMdlInfo { }
public unsafe struct CDumpContext { }
public unsafe struct CFieldLinInfo { }
public unsafe struct CG3DDrawLineTool { }
public unsafe struct CG3DMoveTool { }
public unsafe struct CG3DRoundTool { }
public unsafe struct CG3DSnaptor { }
public unsafe struct CGDBBHLayData
{
    public static void* operator_new(uint size) { return NativeEngine.Heap.Alloc(size); }
    public static void operator_delete(void* p) { NativeEngine.Heap.Free(p); }
}
public unsafe struct CGDBBoreHoleData
{
    public static void* operator_new(uint size) { return NativeEngine.Heap.Alloc(size); }
    public static void operator_delete(void* p) { NativeEngine.Heap.Free(p); }
}
public unsafe struct CGDataBase { }
public unsafe struct CGHistory3DEventArgs { }
public unsafe struct CGScene { }
public unsafe struct CGTDAtomOperData { }
public unsafe struct CGeoCntMdlApp { }
public unsafe struct CGeoHistogramInfo { }
public unsafe struct CGeoMappingCfg { }
public unsafe struct CGeoObjCls { }
public unsafe struct CHoleModeling { }
public unsafe struct CMdlBoreHole { }
public unsafe struct CMdlBoreHoleLayer { }
public unsafe struct CModelSelBool { }
public unsafe struct CMultiEntity { }
public unsafe struct CMultiSurface { }
public unsafe struct CObject { }
public unsafe struct CPRBDataCheckDLL { }
public unsafe struct CRSection { }
public unsafe struct CSFeatureCls { }
public unsafe struct CSecFaultInfo { }
public unsafe struct CSecGridAutoMdl { }
public unsafe struct CTempTopoCls { }
public unsafe struct CUnitCell
{
    public static void* operator_new(uint size) { return NativeEngine.Heap.Alloc(size); }
    public static void operator_delete(void* p) { NativeEngine.Heap.Free(p); }
}
public unsafe struct CVarLine { }
public unsafe struct CVolumeDataBase { }
public unsafe struct CVolumeModel { }
public unsafe struct CWinApp { }
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct CaBuffer
{
    [FieldOffset(4)] public int _first;
    [FieldOffset(8)] public int _last;
    [FieldOffset(12)] public int _end;
    public D_DOT* _First { get { return (D_DOT*)(nint)_first; } set { _first = (int)(nint)value; } }
    public D_DOT* _Last { get { return (D_DOT*)(nint)_last; } set { _last = (int)(nint)value; } }
    public D_DOT* _End { get { return (D_DOT*)(nint)_end; } set { _end = (int)(nint)value; } }
}
public unsafe struct ClrTblData
{
    public double MinVal;
    public double MaxVal;
    public int R;
    public int G;
    public int B;
}
public unsafe struct CndtInfo { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
public unsafe struct D_3DOT
{
    public double x;
    public double y;
    public double z;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
public unsafe struct D_DOT
{
    public double x;
    public double y;
}
public unsafe struct D_PRECISION { }
public unsafe struct DummyBoreHole { }
public unsafe struct FileFldFlgStruct
{
    public sbyte* strFileName;
    public sbyte* lFldName;
}
public unsafe struct FmObject { }
public unsafe struct G3DMapImport { }
public unsafe struct GModelInfo
{
    public int iModelID;
    public int iLayerIndex;
    public int iEntity;
}
public unsafe struct GeoPosition
{
    public double x;
    public double y;
    public double z;
}
public unsafe struct GeoRange
{
    public double xMin;
    public double xMax;
    public double yMin;
    public double yMax;
    public double zMin;
    public double zMax;
    public double xCenter;
    public double yCenter;
    public double zCenter;
}
public unsafe struct Geo_CmpositiveHistogram_Struct { }
public unsafe struct Geo_DataURL_Stru
{
    public struct Source
    {
        public fixed sbyte Url[256];
        public short Index;
    }
    public Source Elev;
    public Source IsoLine;
    public Source Attitude;
    public Source Bond;
    public Source Route;
    public Source GPoint;
    public Source GLabel;
    public Source GPoly;
    public Source GLine;
    public Source GBond;
}
public unsafe struct Geo_PathAtt_Stru { }
public unsafe struct Geo_SECTFRAMEDATA
{
    public int nXScale;
    public int nYScale;
    public double diScaleDist;
    public double esp;
    public double d_BtmAltiude;
    public short createMode;
    public short regMode;
    public short DipAngType;
    public short APosProjectMode;
    public short BottomLineLevel;
    public short CreateMidAxis;
    public int FclsAttitudeID;
    public int FclsBoundaryID;
    public int FclsGeowpID;
    public int FclsGpointID;
    public int FclsRoutingID;
    public bool bCreateLocalFile;
    public bool bDrawVertical;
    public bool bPMTo3DPM;
    public StdStringVector m_FilterAtt;
    public StdStringVector m_FilterBd;
}
public unsafe struct Geo_TBHData
{
    public struct Coord
    {
        public double dx;
        public double dy;
        public double dz;
    }
    public int nHoleID;
    public short sHoleType;
    public Coord d3dBBHCoord;
    public double dDepth;
    public float fAvail;
}
public unsafe struct Geo_TBHLayData { }
public unsafe struct HINSTANCE__ { }
public unsafe struct HWND__ { }
public unsafe struct InterpParamStru
{
    public int numInterpMethod;
    public int lCalM;
    public int lCalN;
    public int iXCtrlNum;
    public int iYCtrlNum;
    public int iLayerNum;
    public double dAffectRadius;
    public double dImpactCoef1;
    public bool bIsCalInValidCtrlPnt;
}
public unsafe struct MappingDepth { }
public unsafe struct NativeCppStruct { }
[StructLayout(LayoutKind.Explicit, Size = 28)]
public unsafe struct NativeStdString
{
    [FieldOffset(0)] public int _chars;
    [FieldOffset(16)] public int _Mysize;
    [FieldOffset(20)] public int _Myres;
}
public unsafe struct NativeTypeFive { }
public unsafe struct NativeTypeFour { }
public unsafe struct NativeTypeSix { }
public unsafe struct NativeTypeTwo { }
public unsafe struct PostDllMain { }
public unsafe struct PostRawDllMain { }
[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct StdStringVector
{
    [FieldOffset(4)] public int _first;
    [FieldOffset(8)] public int _last;
    [FieldOffset(12)] public int _end;
    public NativeStdString* _First { get { return (NativeStdString*)(nint)_first; } set { _first = (int)(nint)value; } }
    public NativeStdString* _Last { get { return (NativeStdString*)(nint)_last; } set { _last = (int)(nint)value; } }
    public NativeStdString* _End { get { return (NativeStdString*)(nint)_end; } set { _end = (int)(nint)value; } }
}
public unsafe struct StdVectorGeoDataEntity { }
public unsafe struct TBHDataField { }
public unsafe struct TBHLayDataField { }
public unsafe struct VolumeBaseInfo
{
    public NativeStdString szMld;
    public NativeStdString szDescribe;
    public NativeStdString CreateTime;
    public double minx;
    public double miny;
    public double minz;
    public double maxx;
    public double maxy;
    public double maxz;
    public double fMinValue;
    public double fMaxValue;
    public double fInvalide;
    public int nRow;
    public int nCol;
    public int nSlice;
    public int nLod;
    public int nRegular;
    public int nTotal;
}
public unsafe struct VolumeDataHeadInfo
{
    public double MinX;
    public double MinY;
    public double MinZ;
    public double MaxX;
    public double MaxY;
    public double MaxZ;
    public int nMXSize;
    public int nMYSize;
    public int nMZSize;
    public int nDataSize;
}
public unsafe struct VolumeDataInfo
{
    public VolumeDataHeadInfo volinfo;
    public GeoPosition* posunit;
    public GeoPosition* sizeunit;
    public int bInlineValueCenter;
    public int bCrossValueCenter;
}
public unsafe struct VolumeRenderSet { }
public unsafe struct ZKStytle { }
public unsafe struct ag
{
    public int* m_pData;
    public int m_nSize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}
public unsafe struct cf
{
    public void* m_pData;
    public int m_nSize;
}
public unsafe struct et
{
    public sbyte* m_pData;
    public int _Mysize;
    public int m_nMaxSize;
    public int m_nGrowBy;
}
public unsafe struct tagNewModelPara_
{
    public short type;
    public int isotype;
    public double dXGap;
    public double dYGap;
    public double dDepth;
    public double downParam;
    public double km;
    public double tolerance;
    public float fpinchPos;
    public int lBdaryNum;
    public D_3DOT* pBdaryDots;
}
public unsafe struct tag_SectInfoParam { }
