// Stand-in for the native engine's functions and C runtime state that part 002 (the areal-model module) calls
// through its Module1. The module has no caller in the program; these keep it whole: allocation, strings and
// startup are real, the container checks and model internals of the native library do nothing.
using System;
using NativeEngine;

internal unsafe partial class Module1
{
    internal static int activeCallbacks;
    internal static bool cleanupRan;
    internal static bool domainExitPending;
    internal static int exitHandled;
    internal static int exitRequested;
    internal static bool exitPending;
    internal static bool isManagedHosted;
    internal static delegate*<void>* exitListBegin;
    internal static delegate*<void>* exitListEnd;
    internal static uint exitListSize;
    internal static delegate*<void>* __onexitbegin_app_domain;
    internal static delegate*<void>* __onexitend_app_domain;
    internal static uint __exit_list_size_app_domain;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static CrtImplementationDetails.Progress.State progressAl;
    internal static CrtImplementationDetails.Progress.State progressAq;
    internal static CrtImplementationDetails.Progress.State progressAv;
    internal static CrtImplementationDetails.Progress.State progressAy;

    internal static void bne() { }

    internal static void _app_exit_callback() { }

    internal static void _atexit_m(delegate*<void> f) { }

    internal static void _atexit_m_appdomain(delegate*<void> f) { }

    internal static void _cexit() { }

    internal static void* _encode_pointer(void* p) { return p; }

    internal static void _exit_callback() { }

    internal static void _invalid_parameter_noinfo() { throw new ArgumentException("invalid parameter"); }

    internal static void* @new(uint size) { return Heap.Alloc(size); }

    internal static HINSTANCE__* AfxGetInstanceHandleHelper() { return null; }

    internal static int AfxIsModuleDll() { return 0; }

    internal static void AfxThrowInvalidArgException() { throw new ArgumentException(); }

    internal static void AfxThrowMemoryException() { throw new OutOfMemoryException(); }

    internal static bool blw() { return false; }

    internal static bool blx() { return false; }

    internal static void blz() { }

    internal static void bmn(LanguageSupport* a0) { }

    internal static void bmq() { }

    internal static void bnb() { exitListReady = true; }

    private static bool exitListReady;

    internal static bool bnc() { return exitListReady; }

    internal static AFX_MSGMAP* bnp() { return null; }

    /// <summary>The number of 12-byte tops in the vector.</summary>
    internal static uint bsa(std.ej* v) { return (uint)StdVector.Count(v, 12); }

    internal static void bsp(dw.const_iterator* a0) { }

    internal static int BuildMdlByAtt(uint a0, w* a1, int a2) { return 0; }

    internal static void bwl(LinkTreeSlot* a0, LinkTreeSlot* a1) { }

    internal static void byp(std.ec* a0) { }

    internal static void bzd(std.ec* a0, std.ec* a1) { }

    internal static void cdo(uint a0, int a1, std.gf* a2) { }

    internal static void cln(std.NativeStringBucket* s) { StdString.Destroy((NativeStdString*)s); }

    internal static void CloseSFcls(CSFeatureCls* a0) { }

    internal static void clw(std.IkBuffer* a0) { }

    internal static int CreateNurbsSur(CMultiSurface* a0, ed* a1, double* a2) { return 0; }

    internal static void cun(std.EiList* a0) { }

    /// <summary>Copy-constructs a string.</summary>
    internal static void cxs(NativeStringBucket* dest, NativeStringBucket* src) { StdString.Copy((NativeStdString*)dest, (NativeStdString*)src); }

    internal static void day(LaySideCondtion* a0) { }

    /// <summary>Frees the raw block of an object whose constructor threw (placement delete).</summary>
    internal static void delete(void* p, void* place) { Heap.Free(p); }

    internal static int DelSFcls(std.AttitudeData* a0) { return 0; }

    internal static void dgy(KkContainer.const_iterator* a0) { }

    internal static void dgz(KyContainer.const_iterator* a0) { }

    internal static void dhr(KgContainer.const_iterator* a0) { }

    internal static void diw(std.KfContainer.const_iterator* a0) { }

    internal static void diz(KgContainer.const_iterator* a0) { }

    internal static void djv(KiContainer.const_iterator* a0) { }

    internal static void djx(KkContainer.const_iterator* a0) { }

    internal static void djy(GsContainer.const_iterator* a0) { }

    internal static void dke(KjContainer.const_iterator* a0) { }

    internal static void dkf(KjContainer.const_iterator* a0) { }

    internal static void dkg(IrContainer.const_iterator* a0) { }

    internal static void dkl(std.KfContainer.const_iterator* a0) { }

    internal static void dko(std.hz* a0) { }

    internal static void dkp(std.gw* a0) { }

    internal static void dlc(CfBuffer* a0, ListPosition a1, ListPosition a2, ListPosition a3, std.forward_iterator_tag a4) { }

    internal static void dld(LinkTreeSlot* a0, D_3DOT* a1, D_3DOT* a2, std.input_iterator_tag a3) { }

    internal static D_DOT* dlo(KgContainer.iterator a0, KgContainer.iterator a1, D_DOT* a2, std.ExtraAllocator* a3) { return a2; }

    internal static void dmc(CGeoSurfaceToEntity* a0, CAnyEntity* a1, CAnySurface* a2) { }

    internal static void doa(MgContainer.const_iterator* a0) { }

    internal static void doh(MgContainer.const_iterator* a0) { }

    internal static void doy(std.ez* a0) { }

    internal static void dqf(GeoPlanAnalyse* a0) { }

    internal static short dqg(GeoPlanAnalyse* a0) { return 0; }

    internal static void dqh(GeoPlanAnalyse* a0) { }

    internal static void drg(GeoPlanAnalyse* a0) { }

    internal static short drl(GeoPlanAnalyse* a0) { return 0; }

    internal static short drz(GeoPlanAnalyse* a0) { return 0; }

    internal static void dsd(GeoPlanAnalyse* a0) { }

    internal static void dsf(GeoPlanAnalyse* a0) { }

    internal static void dsk(std.hz* a0, std.hz* a1) { }

    internal static void dsp(GeoPlanAnalyse* a0) { }

    internal static void dxf(std.mx.const_iterator* a0) { }

    internal static void dxh(std.mw.const_iterator* a0) { }

    internal static void dxk(std.mz.const_iterator* a0) { }

    internal static void dyp(std.mz.const_iterator* a0) { }

    internal static void dzq(std.mx.const_iterator* a0) { }

    internal static void dzr(std.mw.const_iterator* a0) { }

    internal static void dzs(std.my.const_iterator* a0) { }

    internal static void dzt(std.my.const_iterator* a0) { }

    internal static void dzx(std.na.const_iterator* a0) { }

    internal static void dzy(std.na.const_iterator* a0) { }

    internal static void eag(std.ij* a0) { }

    internal static void eai(std.nd* a0) { }

    internal static void eaj(std.ne* a0) { }

    internal static void eam(std.nh* a0) { }

    internal static void ean(std.nc* a0) { }

    internal static void eao(std.ng* a0) { }

    internal static void eap(std.kt* a0) { }

    internal static void eaq(std.ih* a0) { }

    internal static void eas(GeoPoint* a0) { }

    internal static void ery(std.cg* a0, std.cg* a1) { }

    internal static bool eug(std.IntBuffer* a0, uint a1) { return false; }

    internal static void fgf(CMdlBoreHoleLayer* a0, CMdlBoreHoleLayer* a1) { }

    internal static void fgg(CMdlBoreHole* a0, CMdlBoreHole* a1) { }

    internal static void fiy(ST_TOPS_C* a0) { }

    internal static void fjw(std.dw* a0, std.dw* a1) { }

    internal static void flg() { throw new OutOfMemoryException("vector too long"); }

    internal static void* fli(std.NativeValueH* alloc, uint count) { return Heap.Alloc(count * 4); }

    internal static ST_TOPS_C* fln(ST_TOPS_C* a0, ST_TOPS_C* a1, ST_TOPS_C* a2) { return a0; }

    internal static void fmf(std.ej* a0) { }

    internal static int fmj(std.ej* a0, ST_TOPS_C* a1, ST_TOPS_C* a2, ST_TOPS_C* a3) { return 0; }

    internal static void fnb(Vector3List* a0, int a1, G3D.Vector3 a2) { }

    internal static void fnc(ColourValueList* a0, int a1, G3D.ColourValue a2) { }

    internal static void fnd(TriangleList32* a0, int a1, G3D._Trianlge32 a2) { }

    internal static int fof(CStratUnitModel* a0, D_DOT* a1) { return 0; }

    /// <summary>Constructs the section-grid builder in place.</summary>
    internal static void* fqd(Ci_CSecGridAutoMdl* p) { return p; }

    internal static void fqj(Ci_CSecGridAutoMdl* a0) { }

    internal static int fqk(int a0, CSFeatureCls* a1, w* a2, int a3) { return 0; }

    internal static void fql(int a0, ec* a1, CSFeatureCls* a2, CSFeatureCls* a3) { }

    internal static void fqm(int a0, sbyte* a1, sbyte* a2) { }

    internal static int fqn(uint a0) { return 0; }

    internal static int fqp(uint a0, CSecFaultInfo* a1) { return 0; }

    internal static void fqs(std.cb* a0, std.cb* a1) { }

    internal static int fqt(uint a0, CSecFaultInfo* a1) { return 0; }

    internal static int fqu(int a0, CSFeatureCls* a1) { return 0; }

    internal static int fqv(uint a0, CAssistLinCutInfo* a1) { return 0; }

    internal static int fqw(uint a0, CAssistLinCutInfo* a1) { return 0; }

    internal static int fqx(uint a0, CSFeatureCls* a1, bool a2, int a3) { return 0; }

    internal static int fqy(uint a0, CSFeatureCls* a1) { return 0; }

    internal static int fqz(uint a0, w* a1) { return 0; }

    internal static int fra(uint a0, w* a1) { return 0; }

    internal static int frb(uint a0, w* a1) { return 0; }

    internal static void frd(Ci_CSecGridAutoMdl* a0) { }

    internal static void fwk(std.IntBuffer* a0) { }

    internal static void fyo(std.ul.const_iterator* a0) { }

    internal static void fys(std.uk.const_iterator* a0) { }

    internal static int g_CreateNewSurfaceByDepth_a(CAnySurface* a0, CAnySurface* a1, double a2) { return 0; }

    internal static int g_CreateNewSurfaceByDepth_b(CAnySurface* a0, CAnySurface* a1, double a2) { return 0; }

    internal static int g_GMdlingCreateStdDesc(CSFeatureCls* a0, sbyte* a1) { return 0; }

    internal static void gdn(std.us.const_iterator* a0) { }

    internal static void gec(std.um.const_iterator* a0) { }

    internal static int GeoMappingEntity_Direct(sbyte* a0, MappingDepth* a1, sbyte* a2) { return 0; }

    internal static void gep(std.uq.const_iterator* a0) { }

    internal static void GetLinDataBySFcls(std.ec* a0, CSFeatureCls* a1) { }

    internal static CSFeatureCls* GetSFclsByUrl(sbyte* a0) { return null; }

    internal static void ghn(std.uk.const_iterator* a0) { }

    internal static void gmn(std.NativeVector* a0, std.NativeIterator a1, std.NativeIterator a2, std.NativeIterator a3, std.forward_iterator_tag a4) { }

    internal static void gmp(std.NativeVector* a0, std.NativeIterator a1, std.uk.iterator a2, std.uk.iterator a3, std.forward_iterator_tag a4) { }

    internal static void gmq(std.CfBuffer* a0, std.ListPosition a1, std.NativeDequeConstIterator a2, std.NativeDequeConstIterator a3, std.forward_iterator_tag a4) { }

    internal static void gmr(std.NativeVector* a0, std.NativeIterator a1, std.NativeListIterator a2, std.NativeListIterator a3, std.forward_iterator_tag a4) { }

    internal static int* gny(std.uk.iterator a0, std.uk.iterator a1, int* a2, std.NativeAllocator* a3) { return a2; }

    internal static D_DOT* goa(std.NativeDequeConstIterator a0, std.NativeDequeConstIterator a1, D_DOT* a2, std.ExtraAllocator* a3) { return a2; }

    internal static int* goc(std.uk.const_iterator a0, std.uk.const_iterator a1, int* a2, std.NativeAllocator* a3) { return a2; }

    internal static D_3DOT* goe(std.KfContainer.iterator a0, std.KfContainer.iterator a1, D_3DOT* a2, std.SetAllocator* a3) { return a2; }

    internal static int grf(Ci_CSeparationPointMdl* a0) { return 0; }

    internal static int grg(Ci_CSeparationPointMdl* a0) { return 0; }

    internal static int grj(Ci_CSeparationPointMdl* a0, CSFeatureCls* a1, CSFeatureCls* a2, CSFeatureCls* a3, CSFeatureCls* a4) { return 0; }

    internal static int grk(Ci_CSeparationPointMdl* a0, CSFeatureCls* a1, CSFeatureCls* a2, CSFeatureCls* a3, CSFeatureCls* a4) { return 0; }

    /// <summary>Module load failure.</summary>
    internal static void gsh(string message, Exception inner) { throw new InvalidOperationException(message, inner); }

    /// <summary>Module load failure while another was handled.</summary>
    internal static void gsj(Exception first, Exception second) { throw new AggregateException(first, second); }

    /// <summary>Registers the handler of the domain unload.</summary>
    internal static void gsk(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }

    /// <summary>Copies a string.</summary>
    internal static void guf(w* dest, w* src) { StdString.Copy((NativeStdString*)dest, (NativeStdString*)src); }

    /// <summary>The characters of a string.</summary>
    internal static sbyte* guh(w* s) { return StdString.CStr((NativeStdString*)s); }

    internal static void gui(CWinApp* a0) { }

    internal static void guj(uint a0) { }

    internal static void guk(CWinApp* a0) { }

    /// <summary>Copy-constructs a string.</summary>
    internal static void gup(void* dest, void* src) { StdString.Copy((NativeStdString*)dest, (NativeStdString*)src); }

    internal static void* gvh(CAnySurface* a0) { return null; }

    internal static int gvl(CAnySurface* a0) { return 0; }

    internal static void gvr(CAnyEntity* a0) { }

    internal static void gvs(CAnyEntity* a0) { }

    internal static void gxu(CAnySurface* a0, CAnySurface* a1) { }

    internal static CAnySurface* gyf(CAnyEntity* a0) { return null; }

    internal static int hdz(CAnyEntity* a0) { return 0; }

    internal static void hff(CAnyEntity* a0, int a1) { }

    internal static void hgl(std.bu* a0, uint a1, uint a2) { }

    internal static void InternalDllMain(HINSTANCE__* instance, uint reason, int reserved) { }

    internal static int memcpy_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count > destSize)
            return 34;
        for (uint i = 0; i < count; i++)
            ((byte*)dest)[i] = ((byte*)src)[i];
        return 0;
    }

    internal static void ObjectPool_Close(uint a0, bool a1) { }

    internal static void RawDllMain(int instance, uint reason, int reserved) { }

    internal static int Sec_CreateSurfacesByLines(ed* a0, CMultiSurface* a1, double* a2) { return 0; }

    internal static void SetgLogPath(sbyte* path) { logPath = Ansi.FromAnsi(path); }

    private static string logPath;
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}
