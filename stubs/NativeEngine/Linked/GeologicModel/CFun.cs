// Stand-in for the native engine's class methods that part 011 calls through the C*Fun holders (lines, surfaces,
// entities, sections, unit cells, hole data, route checks).
using NativeEngine;

internal static unsafe class CVarLineFun
{
    internal static int GetDimension(CVarLine* line) { return Lines.Dimension(line); }

    internal static int GetPntNum(CVarLine* line) { return Lines.Count(line); }

    internal static void* GetPntsBuf(CVarLine* line) { return Lines.Buffer(line); }
}

internal static unsafe class CAnySurfaceFun
{
    internal static int CreateSurfaceByDots(CAnySurface* sur, D_3DOT* line1, int n1, D_3DOT* line2, int n2, int funType) { return Surfaces.Loft(sur, line1, n1, line2, n2); }

    internal static void SetEqual(CAnySurface* dest, CAnySurface* src) { Surfaces.CopyTo(src, dest); }
}

internal static unsafe class CAnyEntityFun
{
    /// <summary>A new surface of the body (appended to it).</summary>
    internal static CAnySurface* GetSur(CAnyEntity* ent) { return Surfaces.AppendToEntity(ent); }
}

internal static unsafe class CRSectionFun
{
    internal static int InitData(CRSection* s) { return Sections.Of(s).Init(); }

    internal static int DealSelData(CRSection* s) { return Sections.Of(s).Selected(); }

    internal static void SetSectFrameData(CRSection* s, Geo_SECTFRAMEDATA* data) { Sections.Of(s).Frame = *data; }

    internal static int MakeSect(CRSection* s) { return Sections.Of(s).Make(); }
}

internal static unsafe class CUnitCellFun
{
    internal static void dtor(CUnitCell* p) { State.Drop(p); }

    /// <summary>Adjusts the section surfaces to the outline of their layout lines (see Sections.AdjustToOutline).</summary>
    internal static long AdjustSection(CUnitCell* p, CSFeatureCls* sections, CSFeatureCls* layout) { return Sections.AdjustToOutline(sections, layout); }

    /// <summary>One unit cell per closed layout line (or region) that a section surface crosses: their ids.</summary>
    internal static long MakeUnitCell(CUnitCell* p, CSFeatureCls* lines, CSFeatureCls* regs, int type, ref int[] ids, ref int count)
    {
        var list = new System.Collections.Generic.List<int>();
        long n = Sections.UnitCells(lines, regs, list);
        ids = list.ToArray();
        count = ids.Length;
        return n;
    }
}

internal static unsafe class CGDBBoreHoleDataFun
{
    internal static CGDBBoreHoleData* CGDBBoreHoleData(CGDBBoreHoleData* p) { return p; }

    internal static void dtor(CGDBBoreHoleData* p) { State.Drop(p); }

    internal static bool IsOpen(CGDBBoreHoleData* p) { return Boreholes.Table(p).IsOpen; }

    internal static bool DeleteData(CGDBBoreHoleData* p, uint id) { return Boreholes.Table(p).Delete(id); }
}

internal static unsafe class CGDBBHLayDataFun
{
    internal static CGDBBHLayData* CGDBBHLayData(CGDBBHLayData* p) { return p; }

    internal static void dtor(CGDBBHLayData* p) { State.Drop(p); }

    internal static bool IsOpen(CGDBBHLayData* p) { return Boreholes.Table(p).IsOpen; }

    internal static void CloseMe(CGDBBHLayData* p) { Boreholes.Table(p).IsOpen = false; }

    internal static void DelAllData(CGDBBHLayData* p) { Boreholes.Table(p).Rows.Clear(); }
}

internal static unsafe class CZCheckFun
{
    internal static int PRBFindAndWriteBackAttitude(CGDataBase* gdb, int boundaryCls, int attitudeCls, int newCls, bool log) { return RouteCheck.WriteBackAttitude(gdb, boundaryCls, attitudeCls, newCls); }

    internal static int AdjustRoutByChangNodeLoca(CGDataBase* gdb, int routeCls, int newCls, bool log) { return RouteCheck.MergeNodes(gdb, routeCls, newCls); }
}
