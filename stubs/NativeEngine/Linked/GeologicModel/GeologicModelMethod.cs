// Stand-in for the native engine's volume model functions that part 011 calls through GeologicModelMethod: the
// volume model, its render settings (kept in memory) and the traces from its data source.
using System;
using System.Collections.Generic;
using NativeEngine;
using RalteTec.Geologic.Model.VolumeModel;

internal static unsafe class GeologicModelMethod
{
    internal sealed class RenderSet
    {
        public IntPtr DataSource, ColorTable;
        public GeoRange* Range, DisplayRange;
        public double HeightScale = 1, SliceHeight;
        public int MaxLevel, TileGrid, Rows, Cols, Slices, AlphaReject;
        public byte ManualAlpha = 255, AlphaRejectValue;
        public bool ManualAlphaOn, AlphaBlending, RenderToScreen = true, ShowAxis, ShowBox, Visible = true;
        public int Mode;
        public readonly List<double>[] SlicesXYZ = { new List<double>(), new List<double>(), new List<double>() };
    }

    internal static void* vector_new(int size) { return Heap.Alloc((uint)size); }

    internal static void vector_delete(byte* p) { Heap.Free(p); }

    /// <summary>Builds the model in place: its render settings hang at offset 0.</summary>
    internal static CVolumeModel* new_VolumeModel(CVolumeModel* m)
    {
        VolumeRenderSet* rs = (VolumeRenderSet*)Heap.Alloc(16);
        *(VolumeRenderSet**)m = rs;
        RenderSet st = State.Of<RenderSet>(rs);
        st.Range = (GeoRange*)Heap.Alloc((uint)sizeof(GeoRange));
        st.DisplayRange = (GeoRange*)Heap.Alloc((uint)sizeof(GeoRange));
        return m;
    }

    internal static void delete_VolumeModel(CVolumeModel* m)
    {
        VolumeRenderSet* rs = *(VolumeRenderSet**)m;
        RenderSet st = State.Find<RenderSet>(rs);
        if (st != null)
        {
            Heap.Free(st.Range);
            Heap.Free(st.DisplayRange);
        }
        State.Drop(rs);
        Heap.Free(rs);
        *(VolumeRenderSet**)m = null;
    }

    private static RenderSet Of(VolumeRenderSet* rs) { return State.Of<RenderSet>(rs); }

    internal static VolumeRenderSet* VolumeModel_GetViewAnalyze(CVolumeModel* m) { return m == null ? null : *(VolumeRenderSet**)m; }

    internal static void VolumeModel_SetDataBase(CVolumeModel* m, CVolumeDataBase* db) { Of(*(VolumeRenderSet**)m).DataSource = (IntPtr)db; }

    /// <summary>Draws the model: 1 when it has a data source to draw.</summary>
    internal static int VolumeModel_Draw(CVolumeModel* m) { return Of(*(VolumeRenderSet**)m).DataSource != IntPtr.Zero ? 1 : 0; }

    internal static void VolumeModel_SetVisible(CVolumeModel* m, bool visible) { Of(*(VolumeRenderSet**)m).Visible = visible; }

    internal static void VolumeModel_DBClickEvent(CVolumeModel* m) { }

    private static bool dynamicAnalyze, pointQuery;

    internal static int VolumeModel_StatisticDynamicAnalyze(bool start, VolumeRenderSet* rs) { dynamicAnalyze = start; return 1; }

    internal static int VolumeModel_StatisticPointQuery(bool start) { pointQuery = start; return 1; }

    internal static int VolumeModel_StatisticPointQuery_Dlg(int x, int y) { return pointQuery ? 1 : 0; }

    internal static int VolumeModel_Trace_Iso_Line(CVolumeDataBase* db, CColorTable* clr, int layer, int step, CGDataBase* gdb) { return db != null ? 1 : 0; }

    internal static int VolumeModel_Trace_Iso_Surface(CVolumeDataBase* db, CColorTable* clr, int type, double value, CGDataBase* gdb) { return db != null ? 1 : 0; }

    internal static int VolumeModel_Trace_Iso_Volume(VolumeRenderSet* rs, CVolumeDataBase* db, CColorTable* clr, double min, double max, int subNum, CGDataBase* gdb) { return db != null && min <= max ? 1 : 0; }

    internal static CVolumeDataBase* volmdlview_get_dataSource(VolumeRenderSet* rs) { return (CVolumeDataBase*)Of(rs).DataSource; }

    internal static CColorTable* volmdlview_get_colortable(VolumeRenderSet* rs) { return (CColorTable*)Of(rs).ColorTable; }

    internal static VolumeBaseInfo* collect_vol_base_info(CVolumeDataBase* db) { return V3mdinterop.getVolumeBaseInfo(db); }

    internal static void copy_VolumeBaseInfo(VolumeBaseInfo* dest, VolumeBaseInfo* src) { V3mdinterop.File_ReAssignVolumeBaseInfo(dest, src); }

    internal static double volumedata_getMinAttrib(CVolumeDataBase* db) { VolumeBaseInfo* i = V3mdinterop.getVolumeBaseInfo(db); return i == null ? 0 : i->fMinValue; }

    internal static double volumedata_getMaxAttrib(CVolumeDataBase* db) { VolumeBaseInfo* i = V3mdinterop.getVolumeBaseInfo(db); return i == null ? 0 : i->fMaxValue; }

    internal static void volmdlview_notifyUpdate(VolumeRenderSet* rs) { }

    internal static void volmdlview_notifyReCreate(VolumeRenderSet* rs) { }

    internal static void volmdlview_notifyClearAll(VolumeRenderSet* rs) { }

    internal static void volmdlview_notifyReset(VolumeRenderSet* rs) { }

    internal static int volmdlview_getMaxLevel(VolumeRenderSet* rs) { return Of(rs).MaxLevel; }

    internal static void volmdlview_setMaxLevel(VolumeRenderSet* rs, int v) { Of(rs).MaxLevel = v; }

    internal static int volmdlview_getTileGrid(VolumeRenderSet* rs) { return Of(rs).TileGrid; }

    internal static void volmdlview_setTileGrid(VolumeRenderSet* rs, int v) { Of(rs).TileGrid = v; }

    internal static void volmdlview_setRowColSlice(VolumeRenderSet* rs, int rows, int cols, int slices)
    {
        RenderSet st = Of(rs);
        st.Rows = rows;
        st.Cols = cols;
        st.Slices = slices;
    }

    internal static double volmdlview_getHeightScale(VolumeRenderSet* rs) { return Of(rs).HeightScale; }

    internal static void volmdlview_setHeightScale(VolumeRenderSet* rs, double v) { Of(rs).HeightScale = v; }

    internal static double volmdlview_getSliceHeight(VolumeRenderSet* rs) { return Of(rs).SliceHeight; }

    internal static void volmdlview_setSliceHeight(VolumeRenderSet* rs, double v) { Of(rs).SliceHeight = v; }

    internal static bool volmdlview_isEnabaleManualAlpha(VolumeRenderSet* rs) { return Of(rs).ManualAlphaOn; }

    internal static void volmdlview_enableManualAlpha(VolumeRenderSet* rs, bool v) { Of(rs).ManualAlphaOn = v; }

    internal static byte volmdlview_getManualAlpha(VolumeRenderSet* rs) { return Of(rs).ManualAlpha; }

    internal static void volmdlview_setManualAlpha(VolumeRenderSet* rs, byte v) { Of(rs).ManualAlpha = v; }

    internal static void volmdlview_setAlphaRejectSettings(VolumeRenderSet* rs, int mode, byte value)
    {
        Of(rs).AlphaReject = mode;
        Of(rs).AlphaRejectValue = value;
    }

    internal static bool volmdlview_isShowAxis(VolumeRenderSet* rs) { return Of(rs).ShowAxis; }

    internal static void volmdlview_showAxis(VolumeRenderSet* rs, bool v) { Of(rs).ShowAxis = v; }

    internal static bool volmdlview_isShowBoundingBox(VolumeRenderSet* rs) { return Of(rs).ShowBox; }

    internal static void volmdlview_showBoundingBox(VolumeRenderSet* rs, bool v) { Of(rs).ShowBox = v; }

    internal static GeoRange* volmdlview_getRange(VolumeRenderSet* rs) { return Of(rs).Range; }

    internal static void volmdlview_setRange(VolumeRenderSet* rs, GeoRange* r) { if (r != null) *Of(rs).Range = *r; }

    internal static GeoRange* volmdlview_getDisplayRange(VolumeRenderSet* rs) { return Of(rs).DisplayRange; }

    internal static void volmdlview_setDisplayRange(VolumeRenderSet* rs, GeoRange* r) { if (r != null) *Of(rs).DisplayRange = *r; }

    internal static bool volmdlview_isOK(VolumeRenderSet* rs) { return rs != null && Of(rs).DataSource != IntPtr.Zero; }

    internal static bool volmdlview_isEnableRenderToScreen(VolumeRenderSet* rs) { return Of(rs).RenderToScreen; }

    internal static void volmdlview_enableRenderToScreen(VolumeRenderSet* rs, bool v) { Of(rs).RenderToScreen = v; }

    internal static void volmdlview_addXSlice(VolumeRenderSet* rs, double pos) { Of(rs).SlicesXYZ[0].Add(pos); }

    internal static void volmdlview_addYSlice(VolumeRenderSet* rs, double pos) { Of(rs).SlicesXYZ[1].Add(pos); }

    internal static void volmdlview_addZSlice(VolumeRenderSet* rs, double pos) { Of(rs).SlicesXYZ[2].Add(pos); }

    internal static void volmdlview_removeXSlice(VolumeRenderSet* rs, int i) { RemoveAt(Of(rs).SlicesXYZ[0], i); }

    internal static void volmdlview_removeYSlice(VolumeRenderSet* rs, int i) { RemoveAt(Of(rs).SlicesXYZ[1], i); }

    internal static void volmdlview_removeZSlice(VolumeRenderSet* rs, int i) { RemoveAt(Of(rs).SlicesXYZ[2], i); }

    internal static void volmdlview_removeXSlice(VolumeRenderSet* rs) { Of(rs).SlicesXYZ[0].Clear(); }

    internal static void volmdlview_removeYSlice(VolumeRenderSet* rs) { Of(rs).SlicesXYZ[1].Clear(); }

    internal static void volmdlview_removeZSlice(VolumeRenderSet* rs) { Of(rs).SlicesXYZ[2].Clear(); }

    private static void RemoveAt(List<double> list, int i)
    {
        if (i >= 0 && i < list.Count)
            list.RemoveAt(i);
    }

    internal static int volmdlview_getRenderMode(VolumeRenderSet* rs) { return Of(rs).Mode; }

    internal static void volmdlview_setRenderMode(VolumeRenderSet* rs, RalteTec.GeoObjects.VolumeRenderMode mode) { Of(rs).Mode = (int)mode; }

    internal static bool volmdlview_isEnableAlphaBlending(VolumeRenderSet* rs) { return Of(rs).AlphaBlending; }

    internal static void volmdlview_enableAlphaBlending(VolumeRenderSet* rs, bool v) { Of(rs).AlphaBlending = v; }
}
