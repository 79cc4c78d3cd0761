// Stand-in for the native engine's functions that part 011 calls through NativeInterop: the areal model, hole
// modelling and import, the 3D edit tools, the temporary topology, the history records and the model results.
using System;
using NativeEngine;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.Model3D;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;
using RalteTec.Geologic.Model.Utility;

internal static unsafe partial class NativeInterop
{
    /// <summary>Progress of the running hole modelling, in percent.</summary>
    internal static double g_p;

    // ---- allocation and strings

    internal static void* New(uint size) { return Heap.Alloc(size); }

    internal static void* @new(uint size) { return Heap.Alloc(size); }

    internal static void* newarr(uint size) { return Heap.Alloc(size); }

    internal static void* CMalloc(uint size) { return Heap.Alloc(size); }

    internal static void Delete(void* p) { Heap.Free(p); }

    internal static void delete(void* p) { Heap.Free(p); }

    internal static void delete_array(void* p) { Heap.Free(p); }

    internal static void CFree(void* p) { Heap.Free(p); }

    internal static void FreeUnmanagedString(sbyte* p) { Heap.Free(p); }

    internal static sbyte* ManagedString2UnmanagedStringA(string s) { return Ansi.ToAnsi(s); }

    internal static void StdStringAssign(NativeStdString* s, sbyte* chars) { StdString.Assign(s, chars); }

    internal static sbyte* StdStringCStr(NativeStdString* s) { return StdString.CStr(s); }

    /// <summary>Copies the points [first, last) to dest.</summary>
    internal static void copy(D_3DOT* first, D_3DOT* last, D_3DOT* dest)
    {
        for (; first != last; first++, dest++)
            *dest = *first;
    }

    // ---- lines (the handle of a Dots / Dots3D / GeoVarLine)

    internal static int LineNums(CVarLine* line) { return Lines.Count(line); }

    internal static int LineType(CVarLine* line) { return Lines.Dimension(line); }

    internal static void* VarLineBuf(CVarLine* line) { return Lines.Buffer(line); }

    /// <summary>Appends count 2D points read from the 32-bit buffer address first to the line.</summary>
    internal static void AddBHDotsToCVarLine(CVarLine* line, int first, int count, int dim, bool clear)
    {
        Lines.Append(line, (D_DOT*)Heap.Ptr(first), count, clear);
    }

    // ---- areal model

    internal static bool CheckSurTop(CAnySurface* sur) { return Surfaces.IsTopUp(sur); }

    internal static int TraceContourBySur(CAnySurface* sur, sbyte* linUrl, double startZ, double step, int smooth)
    {
        return Surfaces.TraceContours(sur, Ansi.FromAnsi(linUrl), startZ, step);
    }

    internal static int ImportPntLinData(sbyte* demUrl, sbyte* dataUrl, sbyte* mdlUrl, sbyte mdlType, int color, double radius, int reserved)
    {
        return Catalogue.CopyClass(Ansi.FromAnsi(dataUrl), Ansi.FromAnsi(mdlUrl));
    }

    internal static int ImprotPHYPicToGDB(sbyte* mdlUrl, sbyte* linUrl, sbyte* regUrl, sbyte* picPath, bool inverse, int reserved)
    {
        return System.IO.File.Exists(Ansi.FromAnsi(picPath)) ? Catalogue.CopyClass(Ansi.FromAnsi(regUrl), Ansi.FromAnsi(mdlUrl)) : 0;
    }

    internal static int GeoMappingStratumEntity_Direct(sbyte* surUrl, MappingDepth* depth, sbyte* etyUrl)
    {
        return Surfaces.ExtrudeClass(Ansi.FromAnsi(surUrl), *(double*)depth, Ansi.FromAnsi(etyUrl));
    }

    /// <summary>Builds the model of the counter app; 0 while the app holds no model (its first word).</summary>
    internal static int BuildMdl(CGeoCntMdlApp* app, int type) { return *(int*)app == 0 ? 0 : 1; }

    internal static void release(void* app) { State.Drop(app); }

    internal static int GMdlingCreateStdDesc(CSFeatureCls* holeLay, sbyte* stdObjUrl)
    {
        return Catalogue.CopyClass(Features.UrlOf(holeLay), Ansi.FromAnsi(stdObjUrl));
    }

    internal static int EarthPhysicsModel(CMultiEntity* ent, sbyte* file, sbyte* clrFile, sbyte* outFile, int x, int y, int z, int len, int wid, int hei, int val)
    {
        return Volumes.BlocksFromTable(ent, Ansi.FromAnsi(file), x, y, z, len, wid, hei, val);
    }

    internal static MultiSourceStru* MultiSourceStru_MultiSourceStru(MultiSourceStru* p) { return p; }

    internal static void DotResStruVector_Clear(std.DotResStruVector* v) { StdVector.Clear(v); }

    internal static void DotResStruVector_PushBack(std.DotResStruVector* v, DotResStru* e) { StdVector.PushBack(v, e, sizeof(DotResStru)); }

    internal static void LineResStruVector_Clear(std.LineResStruVector* v) { StdVector.Clear(v); }

    internal static void LineResStruVector_PushBack(std.LineResStruVector* v, LineResStru* e) { StdVector.PushBack(v, e, sizeof(LineResStru)); }

    internal static void vector_DotResStru_1__Destructor(std.vector_DotResStru_1_* v) { StdVector.Clear(v); }

    internal static void vector_LineResStru_1__Destructor(std.vector_LineResStru_1_* v) { StdVector.Clear(v); }

    internal static void vector_SurfResStru_1__Destructor(std.vector_SurfResStru_1_* v) { StdVector.Clear(v); }

    internal static void* CGeoAutoCreateEntyModel_CGeoAutoCreateEntyModel(CGeoAutoCreateEntyModel* p) { return p; }

    // ---- automatic entities for the 3D editor: the surfaces handed in come back closed as entities

    internal static void* TDE_AutoCreateEntity_CreateTDE_AutoCreateEntity(TDE_AutoCreateEntity* p) { return p; }

    internal static void TDE_AutoCreateEntity_Destructor(TDE_AutoCreateEntity* p) { State.Drop(p); }

    internal static int TDE_AutoCreateEntity_GetEverySurface(TDE_AutoCreateEntity* p, int i, CAnySurface* surf)
    {
        var st = State.Find<Surfaces.Results>(p);
        if (st == null || i < 0 || i >= st.Items.Count)
            return 0;
        return Surfaces.CopyTo(st.Items[i], surf);
    }

    internal static void TDE_AutoCreateEntity_Anto_ReleaseEntity(TDE_AutoCreateEntity* p, StdVectorGeoDataEntity* res) { State.Drop(p); }

    internal static void TDE_AutoCreateEntity_GeoDataEntity_dereference(uint first, int last, NativeTypeSix* alloc) { }

    // ---- hole records

    internal static void AddBoreHoleLayer(byte* layers, CMdlBoreHoleLayer* layer) { StdVector.PushBack(layers, layer, 184); }

    internal static void CopyBoreHoleLayer(CMdlBoreHoleLayer* dest, CMdlBoreHoleLayer* src)
    {
        if (dest != null && src != null)
            for (int i = 0; i < 184; i++)
                ((byte*)dest)[i] = ((byte*)src)[i];
    }

    internal static void DestroyBoreHoleLayer(CMdlBoreHoleLayer* p) { State.Drop(p); }

    internal static void DestroyLayAttribute(CBaseLayAttStru* p) { State.Drop(p); }

    // ---- hole modelling (CHoleModeling)

    internal static void GeoBHMode_OnSetGDB(CHoleModeling* m, CGDataBase* gdb) { State.Of<Boreholes.Model>(m).Gdb = (IntPtr)gdb; }

    internal static void GeoBHMode_OnSetRange(CHoleModeling* m, D_RECT* rect)
    {
        var st = State.Of<Boreholes.Model>(m);
        st.Region = rect == null ? null : new[] { rect->xmin, rect->ymin, rect->xmax, rect->ymin, rect->xmax, rect->ymax, rect->xmin, rect->ymax };
    }

    internal static void GeoBHMode_OnSetRange(CHoleModeling* m, D_DOT* reg, int count)
    {
        var st = State.Of<Boreholes.Model>(m);
        st.Region = new double[count * 2];
        for (int i = 0; i < count; i++)
        {
            st.Region[2 * i] = reg[i].x;
            st.Region[2 * i + 1] = reg[i].y;
        }
    }

    internal static void GeoBHMode_OnSetMoreParam(CHoleModeling* m, ZKStytle* style) { State.Of<Boreholes.Model>(m).SetStyle(style); }

    internal static void GeoBHMode_OnSetCreatemarker(CHoleModeling* m, bool marker) { State.Of<Boreholes.Model>(m).Marker = marker; }

    internal static int GeoBHMode_OnInit(CHoleModeling* m) { return State.Of<Boreholes.Model>(m).Init(); }

    internal static int GeoBHMode_OnDO(CHoleModeling* m) { return State.Of<Boreholes.Model>(m).Build(ref g_p); }

    internal static int GeoBHMode_GetModeSfclsID(CHoleModeling* m) { return State.Of<Boreholes.Model>(m).ResultClassID; }

    internal static void GeoBHMode_OnSetZK_Lay(CHoleModeling* m, sbyte* holeUrl, sbyte* layerUrl)
    {
        var st = State.Of<Boreholes.Model>(m);
        st.HoleUrl = Ansi.FromAnsi(holeUrl);
        st.LayerUrl = Ansi.FromAnsi(layerUrl);
    }

    internal static void GeoBHMode_GetModeHoleStrList(CHoleModeling* m, StdStringVector* holes) { Boreholes.Fill(holes, State.Of<Boreholes.Model>(m).Holes.ConvertAll(h => h.Code)); }

    internal static void GeoBHMode_SetHoleModelStr(CHoleModeling* m, StdStringVector* holes) { State.Of<Boreholes.Model>(m).Selected = Boreholes.Strings(holes); }

    internal static void GeoBHMode_OnSetModeName(CHoleModeling* m, sbyte* name) { State.Of<Boreholes.Model>(m).Name = Ansi.FromAnsi(name); }

    // ---- hole import (CBHImport)

    internal static void GeoBHImport_PutDstype(CBHImport* p, short type) { State.Of<Boreholes.Import>(p).DsType = type; }

    internal static void GeoBHImport_GetDStable(CBHImport* p, StdStringVector* tables) { Boreholes.Fill(tables, State.Of<Boreholes.Import>(p).Tables()); }

    internal static void GeoBHImport_GetZKfields(CBHImport* p, StdStringVector* fields) { Boreholes.Fill(fields, State.Of<Boreholes.Import>(p).Columns(false)); }

    internal static void GeoBHImport_GetZKLayfields(CBHImport* p, StdStringVector* fields) { Boreholes.Fill(fields, State.Of<Boreholes.Import>(p).Columns(true)); }

    internal static void GeoBHImport_PutZKImportfields(CBHImport* p, TBHDataField* f) { State.Of<Boreholes.Import>(p).HoleFields = (IntPtr)f; }

    internal static void GeoBHImport_PutZKLayImportfields(CBHImport* p, TBHLayDataField* f) { State.Of<Boreholes.Import>(p).LayerFields = (IntPtr)f; }

    internal static bool GeoBHImport_IsFieldsOKZK(CBHImport* p) { return State.Of<Boreholes.Import>(p).FieldsOk(false); }

    internal static bool GeoBHImport_IsFieldsOKZKlay(CBHImport* p) { return State.Of<Boreholes.Import>(p).FieldsOk(true); }

    internal static void GeoBHImport_PutUseSelZKfields(CBHImport* p, bool b) { State.Of<Boreholes.Import>(p).UseSelHoleFields = b; }

    internal static void GeoBHImport_PutUseSelZKlayfields(CBHImport* p, bool b) { State.Of<Boreholes.Import>(p).UseSelLayerFields = b; }

    internal static void GeoBHImport_SetXYCommute(CBHImport* p, bool b) { State.Of<Boreholes.Import>(p).SwapXY = b; }

    internal static int GeoBHImport_OpenDS(CBHImport* p) { return State.Of<Boreholes.Import>(p).Open(); }

    internal static int GeoBHImport_DataImport(CBHImport* p) { return State.Of<Boreholes.Import>(p).Run(); }

    internal static void GeoBHImport_Close(CBHImport* p) { State.Of<Boreholes.Import>(p).Close(); }

    internal static void GeoBHImport_PutDSName(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).DsPath = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutUserName(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).User = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutPassword(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).Password = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutZKTableName(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).HoleTable = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutZKLayTableName(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).LayerTable = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutzkKeyValue(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).HoleKey = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutzkLayKeyValue(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).LayerKey = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutzkLayDepthKeyValue(CBHImport* p, sbyte* v) { State.Of<Boreholes.Import>(p).LayerDepthKey = Ansi.FromAnsi(v); }

    internal static void GeoBHImport_PutZKSelFields(CBHImport* p, StdStringVector* v) { State.Of<Boreholes.Import>(p).SelHoleFields = Boreholes.Strings(v); }

    internal static void GeoBHImport_PutZKLaySelFilds(CBHImport* p, StdStringVector* v) { State.Of<Boreholes.Import>(p).SelLayerFields = Boreholes.Strings(v); }

    internal static void GeoBHImport_PutZKPntInfo(CBHImport* p, RalteTec.GeoObjects.Info.PntInfo info) { State.Of<Boreholes.Import>(p).PointInfo = info; }

    internal static int GeoBHImport_CreateGDB(CBHImport* p, CGDataBase* gdb, sbyte* name, int dsID) { return State.Of<Boreholes.Import>(p).CreateClasses((IntPtr)gdb, Ansi.FromAnsi(name), dsID); }

    // ---- map import (G3DMapImport): grid spacing and counts in the record's fields (see MapImport)

    internal static void ehd(G3DMapImport* p, double v) { State.Of<MapImportParams>(p).Height = v; }

    internal static void ehc(G3DMapImport* p, double v) { MapImport.SetDouble(p, 232, v); }

    internal static void ehb(G3DMapImport* p, double v) { MapImport.SetDouble(p, 240, v); }

    internal static void eha(G3DMapImport* p, double v) { MapImport.SetDouble(p, 256, v); }

    internal static void egz(G3DMapImport* p, double v) { MapImport.SetDouble(p, 264, v); }

    internal static void egy(G3DMapImport* p, int v) { MapImport.SetInt(p, 248, v); }

    internal static void egx(G3DMapImport* p, int v) { MapImport.SetInt(p, 252, v); }

    internal static void egw(G3DMapImport* p, int v) { MapImport.SetInt(p, 272, v); }

    internal static void egv(G3DMapImport* p, int v) { MapImport.SetInt(p, 276, v); }

    /// <summary>Imports the map (see MapImport.Run): 1 when a grid is set and something was made, else 0.</summary>
    internal static int egr(G3DMapImport* p) { return MapImport.Run(p, State.Of<MapImportParams>(p)); }

    internal static void egq(G3DMapImport* p, CGDataBase* gdb) { State.Of<MapImportParams>(p).Gdb = (IntPtr)gdb; }

    internal static void G3DMapImport_SetSurfaceModelName(G3DMapImport* p, int index, sbyte* name) { State.Of<MapImportParams>(p).SurfaceNames[index] = Ansi.FromAnsi(name); }

    internal static void G3DMapImport_SetLineModelName(G3DMapImport* p, sbyte* name) { State.Of<MapImportParams>(p).LineName = Ansi.FromAnsi(name); }

    internal static void G3DMapImport_SetLayerUrl(G3DMapImport* p, sbyte* url, bool lines)
    {
        if (lines)
            State.Of<MapImportParams>(p).LineLayerUrl = Ansi.FromAnsi(url);
        else
            State.Of<MapImportParams>(p).LayerUrl = Ansi.FromAnsi(url);
        MapImport.DefaultGrid(p, Ansi.FromAnsi(url));
    }

    internal static void G3DMapImport_SetFileField(G3DMapImport* p, FileFldFlgStruct* f)
    {
        if (f != null)
            State.Of<MapImportParams>(p).HeightFields[Ansi.FromAnsi(f->strFileName) ?? ""] = Ansi.FromAnsi(f->lFldName);
    }

    internal sealed class MapImportParams
    {
        public readonly System.Collections.Generic.Dictionary<int, string> SurfaceNames = new System.Collections.Generic.Dictionary<int, string>();
        public readonly System.Collections.Generic.Dictionary<string, string> HeightFields = new System.Collections.Generic.Dictionary<string, string>();
        public string LineName, LayerUrl, LineLayerUrl;
        public double Height;
        public IntPtr Gdb;
    }

    // ---- the scene settings (current workspace, geodatabase and project) and the sub-classes of geological objects

    // The root path is the program's folder.
    private static RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo globeInfo = new RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo { szRootPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar) };

    internal static void GeoMappingCfg_GetGMGC(CGeoMappingCfg* c, RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo info)
    {
        if (globeInfo == null)
            return;
        info.szRootPath = globeInfo.szRootPath;
        info.szCurGDBURL = globeInfo.szCurGDBURL;
        info.szCurName = globeInfo.szCurName;
        info.szCurPrjPath = globeInfo.szCurPrjPath;
    }

    internal static void GeoMappingCfg_SetGMGC(CGeoMappingCfg* c, RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo info)
    {
        globeInfo = new RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo { szRootPath = info.szRootPath, szCurGDBURL = info.szCurGDBURL, szCurName = info.szCurName, szCurPrjPath = info.szCurPrjPath };
    }

    internal static void GeoObjCls_GetSubIDs(CGeoObjCls* o, System.Collections.Generic.List<int> ids, System.Collections.Generic.List<int> types, System.Collections.Generic.List<sbyte> dims)
    {
        Catalogue.GeoRecord r = State.Of<Catalogue.GeoObj>(o).Record;
        if (r == null)
            return;
        foreach (int id in r.SubIDs)
        {
            ids.Add(id);
            types.Add(r.GeoType);
            dims.Add((sbyte)r.Dim);
        }
    }

    // ---- sections

    internal static int SpitSectionSurfaceDyDot(CSFeatureCls* cls, D_3DOT* dot, int oid) { return Sections.SplitAt(cls, dot, oid); }

    internal static void SecDIFLibAPI_RegFclsRotat(D_DOT center, CSFeatureCls* cls, double radian) { Features.Rotate(cls, center.x, center.y, radian); }

    /// <summary>
    /// Imports a section map (see Sections.Import): the classes are named by the parameter record's strings
    /// (public path at 0, positioning lines at 28, section line at 56, regions at 84).
    /// </summary>
    internal static int SecDIFLibAPI_ImportSectMap(tag_SectInfoParam* sec, CSFeatureCls* reg, CSFeatureCls* lin, CSFeatureCls* border, bool texture, double dx, double dy)
    {
        string pub = StdString.Get((NativeStdString*)sec), pnt = StdString.Get((NativeStdString*)((byte*)sec + 28));
        string trace = StdString.Get((NativeStdString*)((byte*)sec + 56)), regs = StdString.Get((NativeStdString*)((byte*)sec + 84));
        return Sections.Import(pub + trace, pub + regs, pub + pnt, Features.Of(reg), Features.Of(lin), Features.Of(border), texture, dx, dy);
    }

    /// <summary>A copy of the attribute structure of the feature class at the URL (null when there is none).</summary>
    internal static RalteTec.GeoObjects.Att.Fields GetFclsFields(sbyte* url)
    {
        RalteTec.GeoDataBase.SFeatureCls cls = Features.Open(Ansi.FromAnsi(url));
        return cls != null && cls.Fields != null ? cls.Fields.Clone() : null;
    }

    /// <summary>
    /// The Quaternary cover: the surfaces of the 3D map class mapID whose record holds one of names (inside the range
    /// of the boundary class at regUrl, when it opens) moved down by thickness into class bottomID, and closed into
    /// bodies into class entID (when it opens); the number of surfaces taken.
    /// </summary>
    internal static int GeoModeDSJ(CGDataBase* gdb, int mapID, sbyte* regUrl, System.Collections.Generic.List<string> names, double thickness, int entID, int bottomID)
    {
        var db = new RalteTec.GeoDataBase.DataBase((IntPtr)gdb);
        RalteTec.GeoDataBase.SFeatureCls map = new RalteTec.GeoDataBase.SFeatureCls(db), bound = Features.Open(Ansi.FromAnsi(regUrl)),
            ents = new RalteTec.GeoDataBase.SFeatureCls(db), bottoms = new RalteTec.GeoDataBase.SFeatureCls(db);
        if (!map.Open(mapID) || !bottoms.Open(bottomID) || thickness <= 0 || names == null)
            return 0;
        bool withBodies = ents.Open(entID);
        RalteTec.GeoObjects.Geometry.Rect range = bound != null ? bound.Range : null;
        int n = 0;
        foreach (long id in Features.Ids(map))
        {
            GeoAnySurface s = map.GetGeometry(id) as GeoAnySurface;
            RalteTec.GeoObjects.Att.Record att = map.GetAtt(id);
            if (s == null || s.IsEmpty || att == null || map.Fields == null)
                continue;
            bool named = false;
            for (int f = 0; f < map.Fields.Count && !named; f++)
                named = names.Contains(Convert.ToString(att.GetValue(map.Fields.GetItem(f).FieldName)));
            Rect3D r = s.CalRect3D();
            double cx = (r.XMin + r.XMax) / 2, cy = (r.YMin + r.YMax) / 2;
            if (!named || (range != null && (cx < range.XMin || cx > range.XMax || cy < range.YMin || cy > range.YMax)))
                continue;
            bottoms.Append(s.Move(0, 0, -thickness), att, null);
            if (withBodies)
                ents.Append(Surfaces.Extrude(s, thickness), att, null);
            n++;
        }
        return n;
    }

    internal static void SecDIFLibAPI_LineFclsRotat(D_DOT center, CSFeatureCls* cls, double radian) { Features.Rotate(cls, center.x, center.y, radian); }

    // ---- temporary topology (CTempTopoCls): arcs of a line class

    internal static bool CTempTopoCls__ConstructTopo(CTempTopoCls* t) { return State.Of<Topology>(t).Build(); }

    internal static bool CTempTopoCls__arc_GetAnyLine(CTempTopoCls* t, long arcID, CAnyLine* line) { return State.Of<Topology>(t).Arc(arcID, line); }

    internal static CSFeatureCls* CTempTopoCls__getArcSfcls(CTempTopoCls* t) { return (CSFeatureCls*)State.Of<Topology>(t).ArcClass; }

    internal static long CTempTopoCls__GetBoundLineFcls(CTempTopoCls* t, CSFeatureCls* cls) { return State.Of<Topology>(t).Bound(cls); }

    // ---- history records (CGHistory3DEventArgs): layer, oid, operation, data type and data operation

    internal static long CGHistory3DEventArgs__GetOID(CGHistory3DEventArgs* e) { return *(long*)e; }

    internal static void* CGHistory3DEventArgs__GetLayer(CGHistory3DEventArgs* e) { return (void*)*(IntPtr*)((byte*)e + 8); }

    internal static int CGHistory3DEventArgs__GetOperType(CGHistory3DEventArgs* e) { return *(int*)((byte*)e + 16); }

    internal static int CGHistory3DEventArgs__GetDataType(CGHistory3DEventArgs* e) { return *(int*)((byte*)e + 20); }

    internal static int CGHistory3DEventArgs__GetDataOper(CGHistory3DEventArgs* e) { return *(int*)((byte*)e + 24); }

    // ---- 3D move and round tools: the view they work in, the move kind they track

    // The move and round tools draw themselves over their view (DrawEditTool) until they are uninitialized.
    internal static CG3DMoveTool* CG3DMoveTool__Construct(CG3DMoveTool* t, HWND__* view)
    {
        var st = State.Of<EditTool>(t);
        st.View = (IntPtr)view;
        var c = System.Windows.Forms.Control.FromHandle(st.View);
        if (c != null)
            c.Paint += st.Paint;
        return t;
    }

    internal static void CG3DMoveTool__Uninitialize(CG3DMoveTool* t)
    {
        var st = State.Of<EditTool>(t);
        var c = System.Windows.Forms.Control.FromHandle(st.View);
        if (c != null)
        {
            c.Paint -= st.Paint;
            c.Invalidate();
        }
        State.Drop(t);
    }

    internal static void CG3DMoveTool__OnMouseUp(CG3DMoveTool* t, int flags, int point)
    {
        State.Of<EditTool>(t).MoveType = 0;
        State.Of<EditTool>(t).Dragging = false;
    }

    // The part of the tool being dragged (0 to 5: X, Y, Z, XOY, XOZ, YOZ); -1 while no drag is on.
    internal static int CG3DMoveTool__GetMoveType(CG3DMoveTool* t) { return State.Of<EditTool>(t).Dragging ? State.Of<EditTool>(t).MoveType : -1; }

    // Whether the shown tool catches a model of its view under the window point (wParam: x low, y high 16 bits).
    internal static bool CG3DMoveTool__OnMouseMove(CG3DMoveTool* t, int flags, int wParam, int type)
    {
        var st = State.Of<EditTool>(t);
        var view = System.Windows.Forms.Control.FromHandle(st.View) as RalteTec.Scene3D.SceneControl;
        if (!st.Visible || view == null)
            return false;
        bool caught = false;
        var pick = new RalteTec.Scene3D.PickTool(view);
        pick.Picked += (s, e) => caught = e.IsSuccess;
        pick.Start();
        pick.OnMouseUp(view, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, (short)(wParam & 0xFFFF), (short)(wParam >> 16), 0));
        pick.Stop();
        return caught;
    }

    internal static void CG3DMoveTool__VisibleTool(CG3DMoveTool* t, bool visible)
    {
        State.Of<EditTool>(t).Visible = visible;
        var c = System.Windows.Forms.Control.FromHandle(State.Of<EditTool>(t).View);
        if (c != null)
            c.Invalidate();
    }

    internal static CG3DRoundTool* CG3DRoundTool__Construct(CG3DRoundTool* t, HWND__* view)
    {
        CG3DMoveTool__Construct((CG3DMoveTool*)t, view);
        State.Of<EditTool>(t).Round = true;
        return t;
    }

    internal static void CG3DRoundTool__Uninitialize(CG3DRoundTool* t) { CG3DMoveTool__Uninitialize((CG3DMoveTool*)t); }

    internal static void CG3DRoundTool__OnMouseUp(CG3DRoundTool* t, int flags, int point)
    {
        State.Of<EditTool>(t).MoveType = 0;
        State.Of<EditTool>(t).Dragging = false;
    }

    internal static void CG3DRoundTool__VisibleTool(CG3DRoundTool* t, bool visible) { CG3DMoveTool__VisibleTool((CG3DMoveTool*)t, visible); }

    internal sealed class EditTool
    {
        public IntPtr View;
        public int MoveType;
        public bool Visible = true;
        public bool Dragging;
        public bool Round;
        public bool Placed;
        public double[] Pos = new double[3];
        public int[] Last = new int[2];

        public void Paint(object sender, System.Windows.Forms.PaintEventArgs e) { DrawEditTool(this, e.Graphics); }
    }
}
