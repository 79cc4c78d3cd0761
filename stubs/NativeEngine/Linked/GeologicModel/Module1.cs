// Stand-in for the native engine's functions that part 011 calls through Module1 (the <Module> of its C++/CLI
// assembly): allocation, strings and vectors, and the catalogue, snapping, drawing and modelling entry points.
using System;
using System.Collections.Generic;
using NativeEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

internal unsafe partial class Module1
{
    // ---- allocation, C runtime

    internal static void* @new(int size) { return Heap.Alloc((uint)size); }

    internal static void delete(void* p) { Heap.Free(p); }

    internal static void delete(uint p) { Heap.Free(Heap.Ptr((int)p)); }

    /// <summary>Frees the raw block of an element whose construction threw (placement delete).</summary>
    internal static void delete(void* p, void* place) { Heap.Free(p); }

    internal static void dtv(void* p) { Heap.Free(p); }

    internal static void m_MM_Free(sbyte* p) { Heap.Free(p); }

    internal static void* dua(uint size) { return Heap.Alloc(size); }

    internal static void _invalid_parameter_noinfo() { throw new ArgumentException("invalid parameter"); }

    internal static void byn() { throw new OutOfMemoryException("vector<D_DOT> too long"); }

    internal static void byt() { throw new OutOfMemoryException("vector<string> too long"); }

    internal static void cnr() { throw new OutOfMemoryException("vector<D_3DOT> too long"); }

    internal static void strncpy(sbyte* dest, sbyte* src, uint count) { Ansi.CopyN(dest, src, count); }

    internal static void strncpy(sbyte* dest, sbyte* src, int count) { Ansi.CopyN(dest, src, (uint)count); }

    internal static sbyte* ManagedString2UnmanagedStringA(string s) { return Ansi.ToAnsi(s); }

    internal static string UnManagedString2ManagedStringA(sbyte* p) { return Ansi.FromAnsi(p); }

    internal static string UnManagedString2ManagedStringA(int p) { return Ansi.FromAnsi((sbyte*)Heap.Ptr(p)); }

    // ---- std::string

    internal static void dtt(NativeStdString* dest, NativeStdString* src) { StdString.Copy(dest, src); }

    internal static void dtx(NativeStdString* dest, NativeStdString* src) { StdString.Copy(dest, src); }

    internal static void dtu(NativeStdString* s) { StdString.Destroy(s); }

    internal static void dtu(std.ah* s) { StdString.Destroy((NativeStdString*)s); }

    internal static sbyte* dtw(NativeStdString* s) { return StdString.CStr(s); }

    /// <summary>The size of the snapped-point labels (pixels over 48), shared by the drawing tools.</summary>
    internal static float g_showSize = 0.25f;

    internal static string stringToString(NativeStdString* s) { return StdString.Get(s); }

    internal static void StringTostring(NativeStdString* s, string value) { StdString.Assign(s, value); }

    // ---- std::vector<D_DOT>, <D_3DOT>, <std::string>

    internal static void buv(CaBuffer* v) { StdVector.Clear(v); }

    internal static void cob(BxBuffer* v) { StdVector.Clear(v); }

    internal static uint bws(CaBuffer* v) { return (uint)StdVector.Count(v, sizeof(D_DOT)); }

    internal static D_DOT* cod(CaBuffer* v, uint i) { return (D_DOT*)StdVector.At(v, (int)i, sizeof(D_DOT)); }

    internal static D_3DOT* cnz(BxBuffer* v, uint i) { return (D_3DOT*)StdVector.At(v, (int)i, sizeof(D_3DOT)); }

    internal static D_DOT* bym(std.ao* alloc, uint count) { return (D_DOT*)Heap.Alloc(count * (uint)sizeof(D_DOT)); }

    internal static D_3DOT* cns(std.ak* alloc, uint count) { return (D_3DOT*)Heap.Alloc(count * (uint)sizeof(D_3DOT)); }

    internal static NativeStdString* bys(std.ai* alloc, uint count) { return (NativeStdString*)Heap.Alloc(count * (uint)sizeof(NativeStdString)); }

    /// <summary>Copies the points [first, last) over dest.</summary>
    internal static void bwx(D_DOT* first, D_DOT* last, D_DOT* dest)
    {
        for (; first != last; first++, dest++)
            *dest = *first;
    }

    /// <summary>Copies the points [first, last) into raw slots from dest on; returns one past the last slot.</summary>
    internal static D_DOT* bxz(CaBuffer* v, D_DOT* first, D_DOT* last, D_DOT* dest)
    {
        for (; first != last; first++, dest++)
            *dest = *first;
        return dest;
    }

    /// <summary>Copy-constructs a point vector.</summary>
    internal static void bwp(CaBuffer* dest, CaBuffer* src)
    {
        int n = StdVector.Count(src, sizeof(D_DOT));
        dest->_first = dest->_last = dest->_end = 0;
        if (n > 0)
            bwx(src->_First, src->_Last, (D_DOT*)StdVector.Grow(dest, n, sizeof(D_DOT)));
    }

    /// <summary>Destroys the strings of a string vector and frees its buffer.</summary>
    internal static void cqi(StdStringVector* v)
    {
        for (NativeStdString* s = v->_First; s != null && s != v->_Last; s++)
            StdString.Destroy(s);
        StdVector.Clear(v);
    }

    /// <summary>Copy-constructs the strings [first, last) into raw slots from dest on; returns one past the last slot.</summary>
    internal static NativeStdString* cql(StdStringVector* v, NativeStdString* first, NativeStdString* last, NativeStdString* dest)
    {
        for (; first != last; first++, dest++)
        {
            *dest = default(NativeStdString);
            StdString.Copy(dest, first);
        }
        return dest;
    }

    /// <summary>Destroys a tree node value (a string set node).</summary>
    internal static void duc(ATL.bt* p) { StdString.Destroy((NativeStdString*)p); }

    /// <summary>Destroys the value of a list node holding a multi-source result.</summary>
    internal static void cwd(std.hm* p) { }

    /// <summary>Destroys the elements [first, last) of a vector of results (plain records: nothing to release).</summary>
    internal static void ded(void* first, void* last, NativeTypeFour* alloc) { }

    internal static void deg(void* first, void* last, NativeTypeFive* alloc) { }

    internal static void dej(void* first, void* last, NativeTypeSix* alloc) { }

    internal static void deu(void* first, void* last, NativeTypeTwo* alloc, std._Nonscalar_ptr_iterator_tag tag) { }

    // ---- MFC arrays and strings (CArray / CString): element access with bounds check

    internal static void* dxt(void* data, uint offset) { return (byte*)data + offset; }

    internal static void dxu(void* data, int offset, uint flags) { }

    // ---- record copies and destructors of the model records (plain records, copied byte for byte)

    internal static void bup(CMdlBoreHole* dest, CMdlBoreHole* src) { Copy(dest, src, 184); }

    internal static void bps(CMdlBoreHole* dest, CMdlBoreHole* src) { Copy(dest, src, 184); }

    internal static void buq(CBaseLayAttStru* dest, CBaseLayAttStru* src) { Copy(dest, src, 172); }

    internal static void bpp(CBaseLayAttStru* dest, CBaseLayAttStru* src) { Copy(dest, src, 172); }

    private static void Copy(void* dest, void* src, int size)
    {
        if (dest == null || src == null || dest == src)
            return;
        for (int i = 0; i < size; i++)
            ((byte*)dest)[i] = ((byte*)src)[i];
    }

    internal static void bka(CMdlBoreHoleLayer* p) { State.Drop(p); }

    internal static void bkd(CBaseLayAttStru* p) { State.Drop(p); }

    internal static void bos(CAssistLinCutInfo* p) { State.Drop(p); }

    internal static void bou(CSecFaultInfo* p) { State.Drop(p); }

    internal static void cok(Geo_TBHLayData* p) { State.Drop(p); }

    internal static void com(TBHDataField* p) { State.Drop(p); }

    internal static void con(TBHLayDataField* p) { State.Drop(p); }

    internal static void coo(FmObject* p) { State.Drop(p); }

    internal static void cop(tag_SectInfoParam* p) { State.Drop(p); }

    internal static void ead(CRSection* p) { State.Drop(p); }

    internal static void eae(CPRBDataCheckDLL* p) { State.Drop(p); }

    internal static void eaf(CTempTopoCls* p) { State.Drop(p); }

    internal static void ecj(CBHImport* p) { State.Drop(p); }

    internal static void edt(CHoleModeling* p) { State.Drop(p); }

    internal static void egp(G3DMapImport* p) { State.Drop(p); }

    internal static void dvm(CSecGridAutoMdl* p) { State.Drop(p); }

    /// <summary>Scalar deleting destructors: destroy, then free when flags has bit 0.</summary>
    internal static void dit(VolumeBaseInfo* p, uint flags)
    {
        StdString.Destroy(&p->szMld);
        StdString.Destroy(&p->szDescribe);
        StdString.Destroy(&p->CreateTime);
        if ((flags & 1) != 0)
            Heap.Free(p);
    }

    internal static void div(VolumeDataInfo* p, uint flags)
    {
        if ((flags & 1) != 0)
            Heap.Free(p);
    }

    // ---- lines (the handle of a Dots / Dots3D / GeoVarLine)

    internal static int duq(CVarLine* line) { return Lines.Count(line); }

    internal static int dup(CVarLine* line) { return Lines.Dimension(line); }

    internal static void* duo(CVarLine* line) { return Lines.Buffer(line); }

    /// <summary>The mean spacing of the n points times factor.</summary>
    internal static double egm(D_DOT* pts, int n, double factor)
    {
        if (n < 2)
            return 0;
        double len = 0;
        for (int i = 1; i < n; i++)
            len += Math.Sqrt((pts[i].x - pts[i - 1].x) * (pts[i].x - pts[i - 1].x) + (pts[i].y - pts[i - 1].y) * (pts[i].y - pts[i - 1].y));
        return len / (n - 1) * factor;
    }

    // ---- surfaces

    internal static int G3DTLoopSubdivision(CAnySurface* src, CAnySurface* dest, int weight, float threshold, int times, bool keep)
    {
        return Surfaces.Subdivide(src, dest, times);
    }

    internal static int G3DTLS3LoopSubdivision(CAnySurface* src, CAnySurface* dest, int weight, float threshold, int times, bool keep)
    {
        return Surfaces.Subdivide(src, dest, times);
    }

    /// <summary>Copies src into dest without repeated triangles.</summary>
    internal static int egd(CAnySurface* src, CAnySurface* dest) { return Surfaces.RemoveRepeated(src, dest); }

    internal static int G3DTCutSurfaceBySurface(CAnySurface* a, CAnySurface* b, D_3DOT* dot, CMultiSurface* outA, CMultiSurface* outB)
    {
        return Surfaces.Cut(a, b, outA, outB);
    }

    internal static int Sec_GetBoundLines(CSFeatureCls* surfs, sbyte* name, CSFeatureCls* lines, sbyte* leftFld, sbyte* rightFld)
    {
        return Sections.BoundLines(surfs, Ansi.FromAnsi(name), lines, Ansi.FromAnsi(leftFld), Ansi.FromAnsi(rightFld));
    }

    // ---- section grid model (areal model by sections)

    internal static int dvi(CSecGridAutoMdl* m) { return State.Of<SecGrid>(m).Init(); }

    internal static void dve(CSecGridAutoMdl* m, CSecFaultInfo* info) { State.Of<SecGrid>(m).Fault = (IntPtr)info; }

    internal static int dva(CSecGridAutoMdl* m, CSFeatureCls* lines) { return State.Of<SecGrid>(m).WriteLines(lines); }

    internal static int dvc(CSecGridAutoMdl* m, CAssistLinCutInfo* info) { State.Of<SecGrid>(m).Cut = (IntPtr)info; return 1; }

    internal static int duz(CSecGridAutoMdl* m, CSFeatureCls* surfaces, bool smooth, int subNum) { return State.Of<SecGrid>(m).Surfaces(surfaces); }

    internal static int duy(CSecGridAutoMdl* m, CSFeatureCls* entities) { return State.Of<SecGrid>(m).Entities(entities); }

    // ---- separation points, logs, geological object registration

    /// <summary>Separation points: the line and point classes into their result classes and every point into the result class.</summary>
    internal static int dus(sbyte* lines, sbyte* points, sbyte* lineOut, sbyte* pointOut, sbyte* allOut)
    {
        return Catalogue.SeparatePoints(Ansi.FromAnsi(lines), Ansi.FromAnsi(points), Ansi.FromAnsi(lineOut), Ansi.FromAnsi(pointOut), Ansi.FromAnsi(allOut));
    }

    internal static void dwg(sbyte* message, sbyte* file) { Catalogue.Log(Ansi.FromAnsi(message), Ansi.FromAnsi(file)); }

    internal static int dyt(CGDataBase* gdb, int geoID, int geoType, int dependent, int dim) { return Catalogue.Register(gdb, geoID, geoType, dependent, dim); }

    internal static int dys(CGDataBase* gdb, int geoID) { return Catalogue.Unregister(gdb, geoID); }

    internal static int Remove(CGDataBase* gdb, int geoID, bool removeData) { return Catalogue.Unregister(gdb, geoID); }

    // ---- geological object classes (CGeoObjCls)

    internal static int ConnectGDB(CGeoObjCls* o, CGDataBase* gdb) { return State.Of<Catalogue.GeoObj>(o).Connect(gdb); }

    internal static int IsEmpty(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).GeoID == 0 ? 1 : 0; }

    internal static int Open(CGeoObjCls* o, int geoID) { return State.Of<Catalogue.GeoObj>(o).Open(geoID); }

    internal static int OpenForce(CGeoObjCls* o, int geoID, int subGeoType, short dim, bool force) { return State.Of<Catalogue.GeoObj>(o).Open(geoID); }

    internal static int Close(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).Close(); }

    internal static long Create(CGeoObjCls* o, sbyte* name, int geoType, int gNetID, int srID, sbyte* alias, sbyte* model, sbyte* subTypeField, CATT_STRU* fields, sbyte fclsType, int scale, D_PRECISION* precision, short dim)
    {
        return State.Of<Catalogue.GeoObj>(o).Create(Ansi.FromAnsi(name), geoType, dim);
    }

    internal static long Create(CGeoObjCls* o, sbyte* name, int geoType, int srID)
    {
        return State.Of<Catalogue.GeoObj>(o).Create(Ansi.FromAnsi(name), geoType, 3);
    }

    internal static int AttachSubID(CGeoObjCls* o, int clsID, int geoType, short dim) { return State.Of<Catalogue.GeoObj>(o).Attach(clsID); }

    internal static int DetachSubByID(CGeoObjCls* o, int clsID) { return State.Of<Catalogue.GeoObj>(o).Detach(clsID); }

    internal static int DetachAll(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).DetachAll(); }

    internal static CGDataBase* GetGDB(CGeoObjCls* o) { return (CGDataBase*)State.Of<Catalogue.GeoObj>(o).Gdb; }

    internal static int GetGeoID(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).GeoID; }

    internal static int GetGeoType(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).Record?.GeoType ?? 0; }

    internal static short GetDim(CGeoObjCls* o) { return (short)(State.Of<Catalogue.GeoObj>(o).Record?.Dim ?? 0); }

    internal static int IsSingle(CGeoObjCls* o) { return State.Of<Catalogue.GeoObj>(o).Record?.SubIDs.Count < 2 ? 1 : 0; }

    internal static CSFeatureCls* GetSFclsPtr(CGeoObjCls* o, int clsID) { return (CSFeatureCls*)State.Of<Catalogue.GeoObj>(o).FeatureClass(clsID); }

    // ---- mapping project configurations (CGeoMappingCfg) and histograms

    internal static int IsExistGMPC(CGeoMappingCfg* c, sbyte* name) { return Catalogue.Configs.ContainsKey(Ansi.FromAnsi(name) ?? "") ? 1 : 0; }

    internal static int OpenGMPC(CGeoMappingCfg* c, sbyte* name)
    {
        string key = Ansi.FromAnsi(name) ?? "";
        if (!Catalogue.Configs.ContainsKey(key))
            Catalogue.Configs[key] = new Catalogue.Config { Name = key };
        State.Of<Catalogue.ConfigRef>(c).Current = Catalogue.Configs[key];
        return 1;
    }

    internal static int CloseGMPC(CGeoMappingCfg* c) { State.Of<Catalogue.ConfigRef>(c).Current = null; return 1; }

    internal static int DeleteGMPC(CGeoMappingCfg* c, sbyte* name) { return Catalogue.Configs.Remove(Ansi.FromAnsi(name) ?? "") ? 1 : 0; }

    internal static int GetHistogram(CGeoHistogramInfo* h, sbyte* file)
    {
        string path = Ansi.FromAnsi(file);
        State.Of<Catalogue.ConfigRef>(h).Path = path;
        return System.IO.File.Exists(path) ? 1 : 0;
    }

    internal static int GetHistogramClose(CGeoHistogramInfo* h) { State.Drop(h); return 1; }

    // ---- 3D snapping (CG3DSnaptor): radius, types, scale and the scene it snaps in

    internal static void dyu(CG3DSnaptor* s) { State.Drop(s); }

    internal static void dzh(CG3DSnaptor* s, CGScene* scene) { State.Of<Snaptor>(s).Scene = (IntPtr)scene; }

    internal static void dzg(CG3DSnaptor* s, double radius) { State.Of<Snaptor>(s).Radius = radius; }

    internal static double dzf(CG3DSnaptor* s) { return State.Of<Snaptor>(s).Radius; }

    internal static void dze(CG3DSnaptor* s, int type) { State.Of<Snaptor>(s).Types |= type; }

    internal static void dzd(CG3DSnaptor* s, int type) { State.Of<Snaptor>(s).Types &= ~type; }

    internal static void dzc(CG3DSnaptor* s) { State.Of<Snaptor>(s).Types = 0; }

    internal static int dzb(CG3DSnaptor* s) { return State.Of<Snaptor>(s).Types; }

    internal static void dza(CG3DSnaptor* s) { State.Of<Snaptor>(s).Running = true; }

    internal static void dyz(CG3DSnaptor* s) { State.Of<Snaptor>(s).Running = false; }

    internal static void dyw(CG3DSnaptor* s, double x, double y, double z) { State.Of<Snaptor>(s).Scale = new[] { x, y, z }; }

    /// <summary>Keeps the snapped point to draw; returns the snap radius it is drawn with.</summary>
    internal static double dyx(CG3DSnaptor* s, int color, D_3DOT* dot)
    {
        Snaptor st = State.Of<Snaptor>(s);
        Dot3D d = State.Managed<Dot3D>(dot);
        if (d != null)
            st.Drawn.Add(new Dot3D(d.X, d.Y, d.Z));
        return st.Radius;
    }

    // ---- 3D line drawing tool (CG3DDrawLineTool): keeps what it is asked to draw

    internal static CG3DDrawLineTool* eao(CG3DDrawLineTool* t, HWND__* view) { State.Of<DrawTool>(t).View = (IntPtr)view; return t; }

    internal static void ean(CG3DDrawLineTool* t) { State.Drop(t); }

    internal static void eag(CG3DDrawLineTool* t, D_3DOT* dirs, D_3DOT* poss, int n)
    {
        DrawTool st = State.Of<DrawTool>(t);
        st.Arrows.Clear();
        for (int i = 0; i < n; i++)
            st.Arrows.Add(new[] { poss[i].x, poss[i].y, poss[i].z, dirs[i].x, dirs[i].y, dirs[i].z });
    }

    internal static int eaj(CG3DDrawLineTool* t, int x0, int y0, int x1, int y1, bool draw, bool isok)
    {
        DrawTool st = State.Of<DrawTool>(t);
        if (draw)
            st.Lines.Add(new[] { x0, y0, x1, y1 });
        return 1;
    }

    internal sealed class Snaptor
    {
        public IntPtr Scene;
        public double Radius = 5;
        public int Types;
        public bool Running;
        public double[] Scale = { 1, 1, 1 };
        public readonly List<Dot3D> Drawn = new List<Dot3D>();
    }

    internal sealed class DrawTool
    {
        public IntPtr View;
        public readonly List<double[]> Arrows = new List<double[]>();
        public readonly List<int[]> Lines = new List<int[]>();
    }
}
