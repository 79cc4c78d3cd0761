// Stand-in for the native engine's geometry library that part 011 calls through GeoModelLib, GeoModelLib2 and
// GeoModelLibAdv: line and surface editing on the handles of the SDK geometries.
using System;
using System.Collections.Generic;
using System.Linq;
using NativeEngine;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

internal static unsafe class GeoModelLib
{
    internal static int G3DXExtendSurface(CAnySurface* sur) { return Surfaces.Extend(sur); }

    internal static void G3DXRebuildSurfaceTop(CAnySurface* sur, double tolerance, bool merge) { Surfaces.Weld(sur, tolerance); }

    internal static void G3DXRebuildSurfaceOrient(CAnySurface* sur) { Surfaces.Orient(sur); }

    internal static void G3DXSetAnySurData(CAnySurface* sur) { }

    internal static void G3DXAnyEntity2Surface(CAnyEntity* ent, CAnySurface* sur, double tolerance, bool weld) { Surfaces.FromEntity(ent, sur); }

    internal static int AddLinePoint(CAnyLine* line, D_3DOT* dot) { return Lines.InsertNearest(line, dot); }

    internal static int DelLinePoint(CAnyLine* line, D_3DOT* dot) { return Lines.DeleteNearest(line, dot); }

    internal static int GeoLineCut(CAnyLine* line, D_3DOT* dot, CAnyLine* out1, CAnyLine* out2) { return Lines.Cut(line, dot, out1, out2); }

    internal static int GeoLineLink(CAnyLine* line1, CAnyLine* line2) { return Lines.Link(line1, line2); }

    /// <summary>Spline of the line into result (see Curves.Spline); the number of points, 0 on failure.</summary>
    internal static int G3DXSplineInter(CVarLine* line, double step, int minCount, bool ix, bool iy, bool iz, CVarLine* result)
    {
        List<double[]> pts = Curves.Spline(Lines.Points(line), step, minCount, ix, iy, iz);
        if (pts == null)
            return 0;
        Lines.SetPoints(result, pts);
        return pts.Count;
    }

    /// <summary>A copy of the points of a 3D line in a native buffer (owned by the caller).</summary>
    internal static void* G3DXCopyPoints(CVarLine* line)
    {
        List<double[]> pts = Lines.Points(line);
        var buf = (D_3DOT*)Heap.Alloc((uint)(pts.Count * sizeof(D_3DOT)));
        for (int i = 0; i < pts.Count; i++)
        {
            buf[i].x = pts[i][0];
            buf[i].y = pts[i][1];
            buf[i].z = pts[i][2];
        }
        return buf;
    }

    internal static int G3DXGetSurfaceBoundary(CAnySurface* sur, List<Dots3D> boundary) { return Surfaces.Boundary(sur, boundary); }

    internal static int G3DXCheckEntityClose(CAnyEntity* ent, GeoLines openEdges) { return Surfaces.IsClosed(ent, openEdges) ? 1 : 0; }

    internal static int G3DXCreateBox(CAnyEntity* ent, double x, double y, double z, double dx, double dy, double dz)
    {
        GeoAnyEntity e = State.Managed<GeoAnyEntity>(ent);
        if (e == null)
            return 0;
        GeoAnyEntity box = Boreholes.Prism(x, y, z + dz / 2, z - dz / 2, Math.Sqrt(dx * dx + dy * dy) / 2, 4);
        for (int i = 0; i < box.GetSurfaceNum(); i++)
            Surfaces.CopyTo(box.GetSurface(i), State.HandleOf(e.AppendSurface()));
        return 1;
    }

    /// <summary>Chains the lines by their nearest ends into result; order gets the indexes of the lines used.</summary>
    internal static int G3DXAutoLinkLines(List<Dots3D> lines, CVarLine* result, List<int> order)
    {
        var left = Enumerable.Range(0, lines.Count).Where(i => lines[i] != null && lines[i].Count > 0).ToList();
        if (left.Count == 0)
            return 0;
        var chain = new List<double[]>();
        Func<Dots3D, List<double[]>> pts = d => Enumerable.Range(0, d.Count).Select(k => new[] { d.GetItem(k).X, d.GetItem(k).Y, d.GetItem(k).Z }).ToList();
        Func<double[], double[], double> dist = (a, b) => Math.Pow(a[0] - b[0], 2) + Math.Pow(a[1] - b[1], 2) + Math.Pow(a[2] - b[2], 2);
        chain.AddRange(pts(lines[left[0]]));
        order.Add(left[0]);
        left.RemoveAt(0);
        while (left.Count > 0)
        {
            double[] end = chain[chain.Count - 1];
            int best = left.OrderBy(i => Math.Min(dist(end, pts(lines[i])[0]), dist(end, pts(lines[i]).Last()))).First();
            List<double[]> next = pts(lines[best]);
            if (dist(end, next.Last()) < dist(end, next[0]))
                next.Reverse();
            // Ends at the same place become one point.
            if (dist(end, next[0]) <= 1e-12)
                next.RemoveAt(0);
            chain.AddRange(next);
            order.Add(best);
            left.Remove(best);
        }
        Lines.SetPoints(result, chain);
        return order.Count;
    }

    internal static int G3DXSegInterSurface(CAnySurface* sur, D_3DOT* a, D_3DOT* b, CVarLine* result) { return Surfaces.SegmentCrossings(sur, a, b, result); }

    internal static int G3DXTriangulate(CAnySurface* sur, CVarLine* outline, CVarLine* points) { return Surfaces.Triangulate(sur, outline, points); }

    internal static int G3DXAddSurfacePoint(CAnySurface* sur, D_3DOT* dot, double precision) { return Surfaces.AddPoint(sur, dot, precision); }

    internal static int G3DXRemoveSurfacePoint(CAnySurface* sur, int index, bool fillHole) { return Surfaces.RemovePoint(sur, index, fillHole); }

    internal static int G3DXSurfacesLink(CAnySurface* a, CAnySurface* b, CVarLine* dotsA, CVarLine* dotsB) { return Surfaces.SharedPoints(a, b, dotsA, dotsB); }

    internal static int G3DXSplitPointsBySurface(CAnySurface* sur, CAnySurface* fault, CVarLine* up, CVarLine* down) { return Surfaces.SplitPoints(sur, fault, up, down); }
}

internal static unsafe class GeoModelLib2
{
    internal static int GetFaceVertexsNormal(CAnySurface* sur) { return Surfaces.Normals(sur); }
}

internal static unsafe class GeoModelLibAdv
{
    internal static int G3DXDSSmooth(CAnySurface* sur, double eps, D_3DOT* samples, int count) { return Surfaces.Smooth(sur, eps, samples, count); }
}
