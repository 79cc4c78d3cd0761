// Stand-in for the native engine's C++ types (MFC/ATL classes, the model and geometry structs) that the
// C++/CLI parts point at. Fields are reached by byte offset; a size is given where pointer arithmetic needs it.
using System.Runtime.InteropServices;

internal unsafe struct AFX_CMDHANDLERINFO { }
internal unsafe struct AFX_CONNECTIONMAP { }
internal unsafe struct AFX_DISPMAP { }
internal unsafe struct AFX_EVENTSINKMAP { }
internal unsafe struct AFX_INTERFACEMAP { }
internal unsafe struct AFX_MODULE_STATE { }
internal unsafe struct AFX_OLECMDMAP { }
internal unsafe struct AtlString { }
internal unsafe struct AtlStringBuffer { }
internal unsafe struct CCmdTarget { }
internal unsafe struct CColourTblDataStream { }
internal unsafe struct CColourTblFile { }
internal unsafe struct CDocument { }
internal unsafe struct CException { }
internal unsafe struct CGDocument { }
internal unsafe struct CGMap { }
internal unsafe struct CGMaps { }
internal unsafe struct CGRasterLayer { }
internal unsafe struct CGSFeatureLayer { }
internal unsafe struct CGSurSymbolItem { }
internal unsafe struct CGSurfaceSymbol3D { }
internal unsafe struct CGSymbol3D { }
internal unsafe struct CGSymbol3DLibrary { }
internal unsafe struct CPolygon { }
internal unsafe struct CPtrArray { }
internal unsafe struct CRuntimeClass { }
internal unsafe struct CSurTexMappingApp { }
internal unsafe struct CSurfTex { }
internal unsafe struct CSurfTexApp { }
internal unsafe struct CTypeLibCache { }
internal unsafe struct CWinThread { }
internal unsafe struct CWnd { }
internal unsafe struct D_RECT
{
    public double xmin;
    public double ymin;
    public double xmax;
    public double ymax;
}
internal unsafe struct GLayer { }
internal unsafe struct GcHandleSlot { }
internal unsafe struct IConnectionPoint { }
internal unsafe struct ITypeLib { }
internal unsafe struct IUnknown { }
internal unsafe struct ManagedHandleHolder { }
internal unsafe struct NativeBlock { }
internal unsafe struct StdColourTableList { }
internal unsafe struct _EXCEPTION_POINTERS { }
internal unsafe struct _GUID { }
internal unsafe struct _SYSTEMTIME { }
internal unsafe struct tagMSG { }
