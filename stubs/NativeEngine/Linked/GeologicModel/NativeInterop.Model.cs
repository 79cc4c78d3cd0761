// Stand-in for the native engine's functions that part 011's model classes call through NativeInterop for the
// members its callers use: string vectors, hole data, base models, the section grid, topology, sections, textures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NativeEngine;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D;
using RalteTec.Geologic.Model.TraitModel;

internal static unsafe partial class NativeInterop
{
    internal static void StringVector_PushBack(StdStringVector* v, string s)
    {
        var str = (NativeStdString*)StdVector.Grow(v, 1, sizeof(NativeStdString));
        StdString.Assign(str, s);
    }

    internal static void SurfResStruVector_Clear(std.vector_SurfResStru_1_* v) { StdVector.Clear(v); }

    internal static void SurfResStruVector_PushBack(std.vector_SurfResStru_1_* v, SurfResStru* e) { StdVector.PushBack(v, e, sizeof(SurfResStru)); }

    /// <summary>Opens the hole class at the path: 1 when it exists.</summary>
    internal static int CGDBBoreHoleData_Open(CGDBBoreHoleData* p, sbyte* path)
    {
        var t = Boreholes.Table(p);
        t.IsOpen = Features.Open(Ansi.FromAnsi(path)) != null;
        return t.IsOpen ? 1 : 0;
    }

    /// <summary>The field-route base model of the data sources (see BaseModel.Build): the ids of the classes made.</summary>
    internal static System.Collections.Generic.List<int> BuildBaseModel(CGDataBase* gdb, Geo_DataURL_Stru* urls, bool* sel, double cellX, double cellY)
    {
        return BaseModel.Build((IntPtr)gdb, urls, sel, cellX, cellY);
    }

    /// <summary>
    /// Copies each data source (a feature class URL) into a new class of the database, registered as the object of its
    /// kind (2D), and names the copy in the record; sources that do not open are left as they are.
    /// </summary>
    internal static void DataSourceToGdb(CGDataBase* gdb, Geo_DataURL_Stru* urls)
    {
        var db = new RalteTec.GeoDataBase.DataBase((IntPtr)gdb);
        CopySource(db, &urls->Elev, 2042);
        CopySource(db, &urls->IsoLine, 2041);
        CopySource(db, &urls->Attitude, 2013);
        CopySource(db, &urls->Bond, 2032);
        CopySource(db, &urls->Route, 2012);
        CopySource(db, &urls->GPoint, 2011);
        CopySource(db, &urls->GLabel, 2023);
        CopySource(db, &urls->GPoly, 2021);
        CopySource(db, &urls->GLine, 2022);
        CopySource(db, &urls->GBond, 2031);
    }

    private static void CopySource(RalteTec.GeoDataBase.DataBase db, Geo_DataURL_Stru.Source* source, int geoType)
    {
        SFeatureCls src = Features.Open(Ansi.FromAnsi(source->Url));
        if (src == null)
            return;
        var dest = new SFeatureCls(db);
        string name = src.ClsName;
        int id = dest.Create(name, src.GeomType, 0, 0, src.Fields);
        if (id <= 0)
            id = dest.Create(name + ".Copy", src.GeomType, 0, 0, src.Fields);
        if (id <= 0)
            return;
        foreach (long fid in Features.Ids(src))
            dest.Append(src.GetGeometry(fid), src.GetAtt(fid), src.GetInfo(fid));
        Catalogue.Register(gdb: (void*)db.Handle, geoID: id, geoType: geoType, dependent: 0, dim: 2);
        sbyte* url = Ansi.ToAnsi(dest.URL);
        Ansi.CopyN(source->Url, url, 255);
        Heap.Free(url);
    }

    // ---- section grid model

    internal static void SecGrid_AddLines(CSecGridAutoMdl* m, CSFeatureCls* lines) { State.Of<SecGrid>(m).AddLines(lines); }

    internal static void SecGrid_SetUrls(CSecGridAutoMdl* m, sbyte* holeUrl, sbyte* holeLayUrl)
    {
        var g = State.Of<SecGrid>(m);
        g.Urls[1] = Ansi.FromAnsi(holeUrl);
        g.Urls[3] = Ansi.FromAnsi(holeLayUrl);
    }

    internal static void* SecGrid_Fault(CSecGridAutoMdl* m) { return (void*)State.Of<SecGrid>(m).Fault; }

    internal static void* SecGrid_Cut(CSecGridAutoMdl* m) { return (void*)State.Of<SecGrid>(m).Cut; }

    /// <summary>The URL kept by the model: 0 assist lines, 1 borehole model, 2 strata surfaces.</summary>
    internal static string SecGrid_Url(CSecGridAutoMdl* m, int which) { return State.Of<SecGrid>(m).Urls[which]; }

    // ---- temporary topology

    internal static void CTempTopoCls__SetSource(CTempTopoCls* t, CSFeatureCls* cls) { State.Of<Topology>(t).Source = (IntPtr)cls; }

    internal static long[] CTempTopoCls__ArcPolygons(CTempTopoCls* t, long arcID) { return State.Of<Topology>(t).PolygonsOf(arcID); }

    internal static long[] CTempTopoCls__PolygonArcs(CTempTopoCls* t, uint polygonID) { return State.Of<Topology>(t).ArcsOf(polygonID); }

    // ---- catalogue

    internal static void Catalogue_GetGeoData(CGDataBase* gdb, List<int> ids, List<int> types, List<sbyte> dims)
    {
        foreach (Catalogue.GeoRecord r in Catalogue.Of((IntPtr)gdb).Values.OrderBy(x => x.GeoID))
        {
            ids.Add(r.GeoID);
            types.Add(r.GeoType);
            dims.Add((sbyte)r.Dim);
        }
    }

    internal static void Catalogue_GetRegisterGeo(CGDataBase* gdb, int geoID, ref int type, ref int dependent, ref int dim)
    {
        Catalogue.GeoRecord r;
        if (Catalogue.Of((IntPtr)gdb).TryGetValue(geoID, out r))
        {
            type = r.GeoType;
            dependent = r.Dependent;
            dim = r.Dim;
        }
    }

    private static RalteTec.Geologic.Model.ObjCls.Geo_DataURL dataSource;

    /// <summary>The current mapping project: named by the scene settings; 0 when none is set.</summary>
    internal static int BaseGmInfo_GetCurGMPInfo(RalteTec.Geologic.Model.ObjCls.Geo_MapPrjInfo info)
    {
        if (globeInfo == null)
            return 0;
        info.szName = globeInfo.szCurName;
        info.szGDBURL = globeInfo.szCurGDBURL;
        return 1;
    }

    internal static void BaseGmInfo_SetDataSourceParam(RalteTec.Geologic.Model.ObjCls.Geo_DataURL url) { dataSource = url; }

    // ---- trait model helpers

    /// <summary>The segments where the triangles of a cross the triangles of b (the same whichever is given first), as lines; their number.</summary>
    internal static int G3DT_InterSurfacesLine(CAnySurface* a, CAnySurface* b, GeoLines lines)
    {
        List<double[][]> cuts = Surfaces.CrossSegments(a, b);
        foreach (double[][] seg in cuts)
        {
            var line = new GeoVarLine();
            line.Append(new Dot3D(seg[0][0], seg[0][1], seg[0][2]));
            line.Append(new Dot3D(seg[1][0], seg[1][1], seg[1][2]));
            lines.Append(line);
        }
        return cuts.Count;
    }

    /// <summary>Grid points gap apart over the range of the sample points, heights by inverse distance (power) within radius.</summary>
    internal static void G3DT_InterpGrid(CVarLine* samples, CVarLine* result, double gap, double radius, double power, int maxCount)
    {
        List<double[]> pts = Lines.Points(samples);
        if (pts.Count == 0 || gap <= 0)
            return;
        double x0 = pts.Min(p => p[0]), x1 = pts.Max(p => p[0]), y0 = pts.Min(p => p[1]), y1 = pts.Max(p => p[1]);
        var grid = new List<double[]>();
        for (double y = y0; y <= y1 + 1e-9; y += gap)
            for (double x = x0; x <= x1 + 1e-9; x += gap)
            {
                var near = pts.Select(p => new { p, d = Math.Sqrt((p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y)) })
                    .Where(q => radius <= 0 || q.d <= radius).OrderBy(q => q.d).Take(maxCount > 0 ? maxCount : int.MaxValue).ToList();
                if (near.Count == 0)
                    continue;
                var exact = near.FirstOrDefault(q => q.d < 1e-12);
                double z = exact != null ? exact.p[2] : near.Sum(q => q.p[2] / Math.Pow(q.d, power)) / near.Sum(q => 1 / Math.Pow(q.d, power));
                grid.Add(new[] { x, y, z });
            }
        Lines.SetPoints(result, grid);
    }

    /// <summary>Replaces the dot buffer of a dummy hole (a 16-byte point vector) with the points of the line.</summary>
    internal static void SetBHDots(CaBuffer* dots, CVarLine* line)
    {
        StdVector.Clear(dots);
        foreach (double[] p in Lines.Points(line))
        {
            var d = (D_DOT*)StdVector.Grow(dots, 1, sizeof(D_DOT));
            d->x = p[0];
            d->y = p[1];
        }
    }

    // ---- sections

    /// <summary>The distance along line secID of the class to the point nearest (x, y) on it.</summary>
    internal static double SecDIFLibAPI_Chainage(CSFeatureCls* cls, int secID, double x, double y)
    {
        SFeatureCls c = Features.Of(cls);
        var line = c == null ? null : c.GetGeometry(secID) as GeoVarLine;
        return line == null ? 0 : Sections.Chainage(Sections.PlanPoints(line), x, y);
    }

    /// <summary>The lines of the class within rect as dummy holes, nearest to (x, y) first; the greatest depth.</summary>
    internal static double SecDIFLibAPI_DummyHoles(CSFeatureCls* cls, double x, double y, Rect rect, List<DummyBH> holes)
    {
        SFeatureCls c = Features.Of(cls);
        if (c == null)
            return 0;
        double deep = 0;
        foreach (long id in Features.Ids(c).OrderBy(i => Sections.DistanceTo(c.GetGeometry(i), x, y)))
        {
            var line = c.GetGeometry(id) as GeoVarLine;
            Dots3D d = line != null ? line.Get3Dots() : null;
            if (d == null || d.Count < 2)
                continue;
            if (rect != null && (d.GetItem(0).X < rect.XMin || d.GetItem(0).X > rect.XMax || d.GetItem(0).Y < rect.YMin || d.GetItem(0).Y > rect.YMax))
                continue;
            var hole = new DummyBH();
            var pts = new Dots();
            for (int i = 0; i < d.Count; i++)
                pts.Append(d.GetItem(i).X, d.GetItem(i).Z);
            hole.BHLine = pts;
            deep = Math.Max(deep, d.GetItem(0).Z - d.GetItem(d.Count - 1).Z);
            holes.Add(hole);
        }
        return deep;
    }

    /// <summary>Applies the added, deleted and updated regions of the 2D section to the 3D section; the number handled.</summary>
    internal static int SecDIFLibAPI_Update3DSection(CSFeatureCls* sec3D, CSFeatureCls* sec2D, CSFeatureCls* trace, long[] addIDs, int addNum, long[] delIDs, int delNum, long[] updateIDs, int updateNum)
    {
        SFeatureCls s3 = Features.Of(sec3D), s2 = Features.Of(sec2D), t = Features.Of(trace);
        List<double[]> line = t == null ? null : Features.Ids(t).Select(id => t.GetGeometry(id) as GeoVarLine).Where(l => l != null).Select(Sections.PlanPoints).FirstOrDefault(p => p.Count >= 2);
        if (s3 == null || s2 == null || line == null)
            return 0;
        int n = 0;
        for (int i = 0; delIDs != null && i < delNum && i < delIDs.Length; i++)
            if (s3.Delete(delIDs[i]))
                n++;
        foreach (var pair in new[] { Tuple.Create(addIDs, addNum, true), Tuple.Create(updateIDs, updateNum, false) })
            for (int i = 0; pair.Item1 != null && i < pair.Item2 && i < pair.Item1.Length; i++)
            {
                List<double[]> poly = Sections.PlanPoints(s2.GetGeometry(pair.Item1[i]));
                if (poly.Count < 3)
                    continue;
                GeoAnySurface s = Sections.Upright(line, poly, 1, 1, false);
                if (pair.Item3)
                    s3.Append(s, s2.GetAtt(pair.Item1[i]), null);
                else
                    s3.Update(pair.Item1[i], s);
                n++;
            }
        return n;
    }

    /// <summary>
    /// Lays the surfaces of the 3D section flat on the chainage-height plane of its trace into the 2D class (as regions
    /// into a region class); their number. secID is the picked surface of the section: the trace is the first line of
    /// the centre-line class of that surface's section (the same mpLayer, where the classes have one).
    /// </summary>
    internal static int SecDIFLibAPI_3DTo2D(CSFeatureCls* sec3D, CSFeatureCls* secLine, int secID, CSFeatureCls* sec2D)
    {
        SFeatureCls s3 = Features.Of(sec3D), l = Features.Of(secLine), s2 = Features.Of(sec2D);
        string section = s3 == null ? null : SectionOf(s3, secID);
        var line = l == null ? null : Features.Ids(l).Where(id => section == null || (SectionOf(l, id) ?? section) == section)
            .Select(id => l.GetGeometry(id) as GeoVarLine).FirstOrDefault(g => g != null && Sections.PlanPoints(g).Count >= 2);
        if (s3 == null || s2 == null || line == null)
            return 0;
        List<double[]> trace = Sections.PlanPoints(line);
        int n = 0;
        foreach (long id in Features.Ids(s3))
        {
            var s = s3.GetGeometry(id) as GeoAnySurface;
            if (s == null || s.IsEmpty)
                continue;
            var flat = new GeoVarLine();
            Dots3D p = s.GetPoints();
            for (int i = 0; i < p.Count; i++)
                flat.Append(new Dot(Sections.Chainage(trace, p.GetItem(i).X, p.GetItem(i).Y), p.GetItem(i).Z));
            // Into a region class each surface goes as the region its points outline.
            if (s2.GeomType == RalteTec.GeoObjects.GeomType.Region && flat.Count >= 3)
            {
                Dots ring = flat.Get2Dots().Clone();
                ring.Append(ring.GetItem(0).Clone());
                var lines = new GeoLines();
                lines.Append(new GeoVarLine(ring));
                var region = new GeoPolygon();
                region.Append(lines);
                s2.Append(region, s3.GetAtt(id), new RalteTec.GeoObjects.Info.RegInfo());
            }
            else
                s2.Append(flat, s3.GetAtt(id), null);
            n++;
        }
        return n;
    }

    // The section a feature belongs to (its mpLayer); null when its class has no such field.
    private static string SectionOf(SFeatureCls cls, long id)
    {
        RalteTec.GeoObjects.Att.Record att = cls.GetAtt(id);
        return att != null && att.Fields != null && att.Fields.GetItem("mpLayer") != null ? Convert.ToString(att.GetValue("mpLayer")) : null;
    }

    internal static void URLParse_GdbClasses(CGDataBase* gdb, int dsID, StdStringVector* urls)
    {
        var db = new DataBase((IntPtr)gdb);
        var list = new List<string>();
        for (int id = 1; id <= 1000; id++)
        {
            var cls = new SFeatureCls(db);
            if (cls.Open(id) && (dsID == 0 || cls.DsID == dsID))
                list.Add(cls.ClsName);
        }
        Boreholes.Fill(urls, list);
    }

    /// <summary>The data addresses in a map file: each non-empty line that is not a comment (#).</summary>
    internal static void URLParse_MapFile(sbyte* path, StdStringVector* urls)
    {
        string file = Ansi.FromAnsi(path);
        Boreholes.Fill(urls, file != null && File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")) : new string[0]);
    }

    // ---- textures and colours

    /// <summary>Colours the points of the surface by height from the table rows (min, max, r, g, b).</summary>
    internal static void SurfTex_SetColors(CAnySurface* sur, List<double[]> table)
    {
        GeoAnySurface s = Surfaces.Of(sur);
        if (s == null)
            return;
        Dots3D p = s.GetPoints();
        var colors = new uint[p.Count];
        for (int i = 0; i < p.Count; i++)
        {
            double[] row = table.FirstOrDefault(r => p.GetItem(i).Z >= r[0] && p.GetItem(i).Z <= r[1]);
            colors[i] = row == null ? 0u : (uint)((int)row[2] | (int)row[3] << 8 | (int)row[4] << 16 | 0xFF << 24);
        }
        s.Set(p, s.GetTriangles(), s.GetTopo(), colors, s.GetNormalVector(), 0, null);
    }

    private static readonly List<string> textures = new List<string>();

    /// <summary>
    /// Maps the source over the surface (its XY range, repeated xRep by yRep times): an image, base map, map document or 6x
    /// file on disk, or a class (GDBP:// URL); the texture number, 0 when the source is missing.
    /// </summary>
    internal static int SurfTex_SetTexture(CAnySurface* sur, sbyte* path, int xRep, int yRep)
    {
        GeoAnySurface s = Surfaces.Of(sur);
        string file = Ansi.FromAnsi(path);
        bool exists = file != null && (file.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase) ? new SFeatureCls().Open(file) : File.Exists(file));
        if (s == null || !exists)
            return 0;
        s.CalcTextureCoor();
        Dots tex = s.GetTexturePosition(0);
        var scaled = new Dots();
        for (int i = 0; tex != null && i < tex.Count; i++)
            scaled.Append(tex.GetItem(i).X * Math.Max(xRep, 1), tex.GetItem(i).Y * Math.Max(yRep, 1));
        s.Set(s.GetPoints(), s.GetTriangles(), s.GetTopo(), s.GetColor(), s.GetNormalVector(), 1, scaled);
        if (!textures.Contains(file))
            textures.Add(file);
        return textures.IndexOf(file) + 1;
    }

    // ---- the 3D move and round tools: a handle at a scene point, dragged by the mouse in the scene view

    internal static void CG3DEditTool__SetPos(void* t, double x, double y, double z)
    {
        var st = State.Of<EditTool>(t);
        st.Pos = new[] { x, y, z };
        st.Placed = true;
        var view = System.Windows.Forms.Control.FromHandle(st.View);
        if (view != null)
            view.Invalidate();
    }

    internal static double[] CG3DEditTool__GetPos(void* t) { return (double[])State.Of<EditTool>(t).Pos.Clone(); }

    // The move tool's parts on the view (seen from above: x east, y north), from its anchor: the X, Y and Z arrows, 80 pixels
    // (Z, pointing at the viewer, drawn down to the left), then the XOY, XOZ and YOZ plane handles, 30 pixels along their two axes.
    private static readonly double[][] toolAxes = { new[] { 1.0, 0 }, new[] { 0, -1.0 }, new[] { -Math.Sqrt(0.5), Math.Sqrt(0.5) } };
    private static readonly int[][] toolPlanes = { new[] { 0, 1 }, new[] { 0, 2 }, new[] { 1, 2 } };
    // The round tool's X, Y and Z rings: quarter rings of 60 pixels about the anchor in the YOZ, XOZ and XOY planes.
    private static readonly int[][] ringPlanes = { toolPlanes[2], toolPlanes[1], toolPlanes[0] };

    /// <summary>The window point of the anchor and the scene units one pixel spans; null without a view.</summary>
    private static double[] ToolAnchor(EditTool st)
    {
        var view = System.Windows.Forms.Control.FromHandle(st.View) as RalteTec.Scene3D.SceneControl;
        if (view == null)
            return null;
        Dot3D o = view.WpToLp(0, 0), r = view.WpToLp(1, 0);
        double k = r.X - o.X;
        return new[] { (st.Pos[0] - o.X) / k, (o.Y - st.Pos[1]) / k, k };
    }

    // The window vector (px, py) as a * the first axis + b * the second: { a, b } in pixels.
    private static double[] OnAxes(int[] plane, double px, double py)
    {
        double[] u = toolAxes[plane[0]], v = toolAxes[plane[1]];
        double det = u[0] * v[1] - u[1] * v[0];
        return new[] { (px * v[1] - py * v[0]) / det, (u[0] * py - u[1] * px) / det };
    }

    /// <summary>
    /// The part of the shown tool (placed by SetPos) under the window point: 0, 1, 2 the X, Y, Z arrows (within 5 pixels), 3, 4, 5 the XOY, XOZ, YOZ
    /// plane handles; the round tool's parts are its X, Y, Z rings, 0, 1, 2 (within 6 pixels); -1 none.
    /// </summary>
    private static int ToolPart(EditTool st, int x, int y)
    {
        double[] a = st.Visible && st.Placed ? ToolAnchor(st) : null;
        if (a == null)
            return -1;
        double px = x - a[0], py = y - a[1];
        for (int i = 0; st.Round && i < 3; i++)
        {
            double[] ab = OnAxes(ringPlanes[i], px, py);
            if (ab[0] >= 0 && ab[1] >= 0 && Math.Abs(Math.Sqrt(ab[0] * ab[0] + ab[1] * ab[1]) - 60) <= 6)
                return i;
        }
        if (st.Round)
            return -1;
        for (int i = 0; i < 3; i++)
        {
            double along = px * toolAxes[i][0] + py * toolAxes[i][1];
            if (along >= 0 && along <= 80 && Math.Abs(px * toolAxes[i][1] - py * toolAxes[i][0]) <= 5)
                return i;
        }
        for (int i = 0; i < 3; i++)
        {
            double[] ab = OnAxes(toolPlanes[i], px, py);
            if (ab[0] >= 0 && ab[0] <= 30 && ab[1] >= 0 && ab[1] <= 30)
                return i + 3;
        }
        return -1;
    }

    /// <summary>A press on a part of the shown tool starts dragging it: the part (see ToolPart); elsewhere -1, no move.</summary>
    internal static int CG3DEditTool__Down(void* t, int x, int y)
    {
        var st = State.Of<EditTool>(t);
        st.MoveType = ToolPart(st, x, y);
        st.Dragging = st.MoveType >= 0;
        st.Last = new[] { x, y };
        return st.MoveType;
    }

    /// <summary>
    /// While dragging, moves the anchor by the mouse motion along the grabbed arrow or in the grabbed plane, in scene units,
    /// from (from) to (to): the part + 1. The round tool's centre stays (from): to is the turn about the grabbed axis, in degrees,
    /// of the mouse about the anchor in this step. Else -(part + 1) while over a part of the tool, 0 elsewhere.
    /// </summary>
    internal static int CG3DEditTool__Move(void* t, int x, int y, double[] from, double[] to)
    {
        var st = State.Of<EditTool>(t);
        if (!st.Dragging)
            return -(ToolPart(st, x, y) + 1);
        double[] a = ToolAnchor(st);
        if (a == null)
            return 0;
        double px = x - st.Last[0], py = y - st.Last[1];
        Array.Copy(st.Pos, from, 3);
        if (st.Round)
        {
            double turn = Math.Atan2(st.Last[1] - a[1], st.Last[0] - a[0]) - Math.Atan2(y - a[1], x - a[0]);
            Array.Clear(to, 0, 3);
            to[st.MoveType] = Math.IEEERemainder(turn, 2 * Math.PI) * 180 / Math.PI;
            st.Last = new[] { x, y };
            return st.MoveType + 1;
        }
        var pos = (double[])st.Pos.Clone();
        if (st.MoveType < 3)
            pos[st.MoveType] += (px * toolAxes[st.MoveType][0] + py * toolAxes[st.MoveType][1]) * a[2];
        else
        {
            int[] plane = toolPlanes[st.MoveType - 3];
            double[] ab = OnAxes(plane, px, py);
            pos[plane[0]] += ab[0] * a[2];
            pos[plane[1]] += ab[1] * a[2];
        }
        CG3DEditTool__SetPos(t, pos[0], pos[1], pos[2]);
        Array.Copy(st.Pos, to, 3);
        st.Last = new[] { x, y };
        return st.MoveType + 1;
    }

    /// <summary>
    /// Draws the shown, placed tool over its view: the move tool's red, green and blue arrows, the plane handles between them;
    /// the round tool's red, green and blue X, Y and Z rings.
    /// </summary>
    internal static void DrawEditTool(EditTool st, System.Drawing.Graphics g)
    {
        double[] a = st.Visible && st.Placed ? ToolAnchor(st) : null;
        if (a == null)
            return;
        var colors = new[] { System.Drawing.Color.Red, System.Drawing.Color.Lime, System.Drawing.Color.Blue };
        for (int i = 0; st.Round && i < 3; i++)
        {
            double[] u = toolAxes[ringPlanes[i][0]], v = toolAxes[ringPlanes[i][1]];
            var ring = Enumerable.Range(0, 16).Select(k => k * Math.PI / 30).Select(t => new System.Drawing.PointF(
                (float)(a[0] + 60 * (Math.Cos(t) * u[0] + Math.Sin(t) * v[0])), (float)(a[1] + 60 * (Math.Cos(t) * u[1] + Math.Sin(t) * v[1])))).ToArray();
            using (var pen = new System.Drawing.Pen(colors[i], 3))
                g.DrawLines(pen, ring);
        }
        if (st.Round)
            return;
        for (int i = 0; i < 3; i++)
        {
            double[] u = toolAxes[toolPlanes[i][0]], v = toolAxes[toolPlanes[i][1]];
            var corners = new[] { 0, 1, 3, 2 }.Select(c => new System.Drawing.PointF(
                (float)(a[0] + 30 * ((c & 1) * u[0] + (c >> 1) * v[0])), (float)(a[1] + 30 * ((c & 1) * u[1] + (c >> 1) * v[1])))).ToArray();
            using (var b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(90, System.Drawing.Color.Yellow)))
                g.FillPolygon(b, corners);
            using (var pen = new System.Drawing.Pen(colors[i], 3) { EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor })
                g.DrawLine(pen, (float)a[0], (float)a[1], (float)(a[0] + 80 * toolAxes[i][0]), (float)(a[1] + 80 * toolAxes[i][1]));
        }
    }
}
