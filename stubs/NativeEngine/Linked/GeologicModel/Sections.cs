// Stand-in for the native engine's section functions (CRSection, section import, section surfaces): a 2D
// section map (x along the section trace, y elevation) placed upright along the trace in 3D.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class Sections
    {
        /// <summary>A section object: its frame data and whether it was made.</summary>
        public sealed class Section
        {
            public Geo_SECTFRAMEDATA Frame;
            public bool Initialized, Made;

            public int Init()
            {
                Initialized = true;
                return 1;
            }

            public int Selected() { return Initialized ? 1 : 0; }

            public int Make()
            {
                Made = Initialized && Frame.nXScale > 0 && Frame.nYScale > 0;
                return Made ? 1 : 0;
            }
        }

        public static Section Of(void* s) { return State.Of<Section>(s); }

        /// <summary>The plan position (x, y) at distance s along the trace (clamped to its ends).</summary>
        public static double[] AlongTrace(IList<double[]> trace, double s)
        {
            for (int i = 0; i + 1 < trace.Count; i++)
            {
                double len = Math.Sqrt(Math.Pow(trace[i + 1][0] - trace[i][0], 2) + Math.Pow(trace[i + 1][1] - trace[i][1], 2));
                if (s <= len || i + 2 == trace.Count)
                {
                    double r = len > 0 ? Math.Min(Math.Max(s / len, 0), i + 2 == trace.Count ? double.MaxValue : 1) : 0;
                    return new[] { trace[i][0] + (trace[i + 1][0] - trace[i][0]) * r, trace[i][1] + (trace[i + 1][1] - trace[i][1]) * r };
                }
                s -= len;
            }
            return new[] { trace[0][0], trace[0][1] };
        }

        /// <summary>The XY points of a line or region (x, y).</summary>
        public static List<double[]> PlanPoints(IGeometry g) { return g == null ? new List<double[]>() : Points(g); }

        /// <summary>The XY points of a region's holes (its rings after the first), one ring after another as stored, each closed.</summary>
        public static List<double[]> HolePoints(IGeometry g)
        {
            var pts = new List<double[]>();
            var poly = g as GeoPolygon;
            for (int c = 1; poly != null && c < poly.CircleNum; c++)
                for (int k = 0; k < poly.Get(c).Count; k++)
                    pts.AddRange(Points(poly.Get(c).GetLine(k)));
            return pts;
        }

        /// <summary>The distance along the polyline to its point nearest (x, y).</summary>
        public static double Chainage(IList<double[]> trace, double x, double y)
        {
            double best = double.MaxValue, at = 0, run = 0;
            for (int i = 0; i + 1 < trace.Count; i++)
            {
                double dx = trace[i + 1][0] - trace[i][0], dy = trace[i + 1][1] - trace[i][1], len = Math.Sqrt(dx * dx + dy * dy);
                double r = len > 0 ? Math.Max(0, Math.Min(1, ((x - trace[i][0]) * dx + (y - trace[i][1]) * dy) / (len * len))) : 0;
                double px = trace[i][0] + dx * r, py = trace[i][1] + dy * r, d = (px - x) * (px - x) + (py - y) * (py - y);
                if (d < best)
                {
                    best = d;
                    at = run + len * r;
                }
                run += len;
            }
            return at;
        }

        /// <summary>The plan distance from (x, y) to the first point of the geometry.</summary>
        public static double DistanceTo(IGeometry g, double x, double y)
        {
            List<double[]> p = PlanPoints(g);
            return p.Count == 0 ? double.MaxValue : Math.Sqrt((p[0][0] - x) * (p[0][0] - x) + (p[0][1] - y) * (p[0][1] - y));
        }

        private static List<double[]> Points(IGeometry g)
        {
            var pts = new List<double[]>();
            Dots3D d = g is GeoVarLine ? ((GeoVarLine)g).Get3Dots() : null;
            if (d != null)
                for (int i = 0; i < d.Count; i++)
                    pts.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y });
            // A surface gives its vertices (an upright section surface: its plan footprint).
            Dots3D sd = g is GeoAnySurface ? ((GeoAnySurface)g).GetPoints() : null;
            for (int i = 0; sd != null && i < sd.Count; i++)
                pts.Add(new[] { sd.GetItem(i).X, sd.GetItem(i).Y });
            var poly = g as GeoPolygon;
            GeoLines ring = poly != null && poly.CircleNum > 0 ? poly.Get(0) : null;
            for (int k = 0; ring != null && k < ring.Count; k++)
                pts.AddRange(Points(ring.GetLine(k)));
            return pts;
        }

        /// <summary>The flat surface (fan triangles at height 0) of a region or closed line; null for fewer than three points.</summary>
        public static GeoAnySurface Flat(IGeometry g)
        {
            List<double[]> pts = Points(g);
            if (pts.Count < 3)
                return null;
            var d = new Dots3D();
            foreach (double[] p in pts)
                d.Append(new Dot3D(p[0], p[1], 0));
            var tris = new List<uint>();
            for (int i = 1; i + 1 < pts.Count; i++)
                tris.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
            var s = new GeoAnySurface();
            s.Set(d, tris.ToArray(), null, null);
            return s;
        }

        /// <summary>The upright surface of a section polygon: its points placed along the trace, fan triangles.</summary>
        public static GeoAnySurface Upright(IList<double[]> trace, List<double[]> polygon, double dxScale, double dyScale, bool texture)
        {
            // A closed outline stands up without its repeated closing point.
            if (polygon.Count > 3 && polygon[0][0] == polygon[polygon.Count - 1][0] && polygon[0][1] == polygon[polygon.Count - 1][1])
                polygon = polygon.GetRange(0, polygon.Count - 1);
            var d = new Dots3D();
            foreach (double[] p in polygon)
            {
                double[] xy = AlongTrace(trace, p[0]);
                d.Append(new Dot3D(xy[0], xy[1], p[1]));
            }
            var tris = new List<uint>();
            for (int i = 1; i + 1 < polygon.Count; i++)
                tris.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
            var s = new GeoAnySurface();
            Dots tex = null;
            if (texture)
            {
                tex = new Dots();
                foreach (double[] p in polygon)
                    tex.Append(p[0] * dxScale, p[1] * dyScale);
            }
            s.Set(d, tris.ToArray(), null, null, null, texture ? 1 : 0, tex);
            return s;
        }

        /// <summary>
        /// Imports a section map: the regions of regUrl become upright surfaces in regCls, their outlines 3D lines
        /// in linCls, and the lines of pntUrl (borehole centre lines) 3D lines in borderCls, all placed along the
        /// first line of traceUrl, or without one along the collars of the borehole tracks of pntUrl. The number of
        /// surfaces made, or 0 (-1 without a trace).
        /// </summary>
        public static int Import(string traceUrl, string regUrl, string pntUrl, SFeatureCls regCls, SFeatureCls linCls, SFeatureCls borderCls,
                                 bool texture, double dxScale, double dyScale)
        {
            SFeatureCls traceCls = Features.Open(traceUrl), regions = Features.Open(regUrl), posLines = Features.Open(pntUrl);
            List<double[]> trace = traceCls == null ? null : Features.Ids(traceCls).Select(id => Points(traceCls.GetGeometry(id))).FirstOrDefault(p => p.Count >= 2);
            // Without a trace line the borehole tracks place the section (see TrackTrace).
            Func<double, double> chain = x => x;
            if (trace == null && posLines != null)
                trace = TrackTrace(posLines, out chain);
            if (trace == null)
                return -1;
            int made = 0;
            if (regions != null && regCls != null)
                foreach (long id in Features.Ids(regions))
                {
                    List<double[]> poly = Points(regions.GetGeometry(id)).Select(p => new[] { chain(p[0]), p[1] }).ToList();
                    if (poly.Count < 3)
                        continue;
                    regCls.Append(Upright(trace, poly, dxScale, dyScale, texture), regions.GetAtt(id), null);
                    made++;
                    if (linCls != null)
                        linCls.Append(Line3D(trace, poly, true), regions.GetAtt(id), null);
                }
            if (posLines != null && borderCls != null)
                foreach (long id in Features.Ids(posLines))
                {
                    List<double[]> line = Points(posLines.GetGeometry(id)).Select(p => new[] { chain(p[0]), p[1] }).ToList();
                    if (line.Count >= 2)
                        borderCls.Append(Line3D(trace, line, false), posLines.GetAtt(id), null);
                }
            return made;
        }

        /// <summary>
        /// The plan trace through the collars of the borehole tracks (lines of the section map whose records give the collar's plan
        /// position, 横坐标 and 纵坐标), in the order of their x on the section; chain turns an x on the section into the distance
        /// along that trace (linear between neighbouring tracks). Null with fewer than two tracks.
        /// </summary>
        private static List<double[]> TrackTrace(SFeatureCls tracks, out Func<double, double> chain)
        {
            chain = x => x;
            var ties = new List<double[]>();
            foreach (long id in Features.Ids(tracks))
            {
                var att = tracks.GetAtt(id);
                List<double[]> p = Points(tracks.GetGeometry(id));
                object px = att != null ? att.GetValue("横坐标") : null, py = att != null ? att.GetValue("纵坐标") : null;
                if (p.Count > 0 && px != null && py != null)
                    ties.Add(new[] { p[0][0], Convert.ToDouble(px), Convert.ToDouble(py) });
            }
            ties.Sort((a, b) => a[0].CompareTo(b[0]));
            if (ties.Count < 2 || ties[ties.Count - 1][0] - ties[0][0] <= 0)
                return null;
            var runs = new double[ties.Count];
            for (int i = 1; i < ties.Count; i++)
                runs[i] = runs[i - 1] + Math.Sqrt(Math.Pow(ties[i][1] - ties[i - 1][1], 2) + Math.Pow(ties[i][2] - ties[i - 1][2], 2));
            chain = x =>
            {
                int i = 0;
                while (i + 2 < ties.Count && x > ties[i + 1][0])
                    i++;
                double span = ties[i + 1][0] - ties[i][0];
                return runs[i] + (span > 0 ? (x - ties[i][0]) / span : 0) * (runs[i + 1] - runs[i]);
            };
            return ties.Select(t => new[] { t[1], t[2] }).ToList();
        }

        private static GeoVarLine Line3D(IList<double[]> trace, List<double[]> pts, bool close)
        {
            var line = new GeoVarLine();
            foreach (double[] p in close ? pts.Concat(new[] { pts[0] }) : pts)
            {
                double[] xy = AlongTrace(trace, p[0]);
                line.Append(new Dot3D(xy[0], xy[1], p[1]));
            }
            return line;
        }

        /// <summary>
        /// The regions of regs (or closed lines, such as a section's plan layout lines) that a line or surface of lines
        /// crosses (one of its points, or its centre, inside the region); their ids go to ids.
        /// </summary>
        public static long UnitCells(void* lines, void* regs, List<int> ids)
        {
            SFeatureCls l = Features.Of(lines), r = Features.Of(regs);
            if (l == null || r == null)
                return 0;
            var linePts = new List<double[]>();
            foreach (long id in Features.Ids(l))
            {
                List<double[]> p = Points(l.GetGeometry(id));
                linePts.AddRange(p);
                if (p.Count > 0)
                    linePts.Add(new[] { p.Average(q => q[0]), p.Average(q => q[1]) });
            }
            long n = 0;
            foreach (long id in Features.Ids(r))
            {
                List<double[]> poly = Points(r.GetGeometry(id));
                if (poly.Count >= 3 && linePts.Any(p => Inside(poly, p[0], p[1])))
                {
                    n++;
                    if (ids != null)
                        ids.Add((int)id);
                }
            }
            return n;
        }

        /// <summary>
        /// Adjusts the section surfaces of sections to the unit cell outlined by the closed layout lines of layout: a
        /// surface point outside the outline in plan moves onto the nearest point of it (its elevation kept). The number
        /// of surfaces changed.
        /// </summary>
        public static long AdjustToOutline(void* sections, void* layout)
        {
            SFeatureCls s = Features.Of(sections), l = Features.Of(layout);
            if (s == null || l == null)
                return 0;
            List<double[]> outline = Features.Ids(l).Select(id => Points(l.GetGeometry(id))).FirstOrDefault(p => p.Count >= 3);
            if (outline == null)
                return 0;
            long n = 0;
            foreach (long id in Features.Ids(s))
            {
                GeoAnySurface sur = s.GetGeometry(id) as GeoAnySurface;
                if (sur == null || sur.IsEmpty)
                    continue;
                Dots3D pts = sur.GetPoints(), moved = new Dots3D();
                bool changed = false;
                for (int i = 0; i < pts.Count; i++)
                {
                    Dot3D d = pts.GetItem(i);
                    double[] q = Inside(outline, d.X, d.Y) ? new[] { d.X, d.Y } : Nearest(outline, d.X, d.Y);
                    changed |= q[0] != d.X || q[1] != d.Y;
                    moved.Append(new Dot3D(q[0], q[1], d.Z));
                }
                if (!changed)
                    continue;
                var adjusted = new GeoAnySurface();
                adjusted.Set(moved, sur.GetTriangles(), null, null);
                s.Update(id, adjusted);
                n++;
            }
            return n;
        }

        private static double[] Nearest(List<double[]> ring, double x, double y)
        {
            double best = double.MaxValue;
            double[] at = ring[0];
            for (int i = 0; i < ring.Count; i++)
            {
                double[] a = ring[i], b = ring[(i + 1) % ring.Count];
                double dx = b[0] - a[0], dy = b[1] - a[1], len2 = dx * dx + dy * dy;
                double r = len2 > 0 ? Math.Max(0, Math.Min(1, ((x - a[0]) * dx + (y - a[1]) * dy) / len2)) : 0;
                double px = a[0] + dx * r, py = a[1] + dy * r, d = (px - x) * (px - x) + (py - y) * (py - y);
                if (d < best)
                {
                    best = d;
                    at = new[] { px, py };
                }
            }
            return at;
        }

        private static bool Inside(List<double[]> poly, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i][1] > y) != (poly[j][1] > y) && x < (poly[j][0] - poly[i][0]) * (y - poly[i][1]) / (poly[j][1] - poly[i][1]) + poly[i][0])
                    inside = !inside;
            return inside;
        }

        /// <summary>Splits the surface oid of the class into its triangles above and below the height of dot; 1 when both parts remain.</summary>
        public static int SplitAt(void* cls, D_3DOT* dot, int oid)
        {
            SFeatureCls c = Features.Of(cls);
            GeoAnySurface s = c == null ? null : c.GetGeometry(oid) as GeoAnySurface;
            if (s == null || dot == null)
                return 0;
            var plane = new GeoAnySurface();
            var pd = new Dots3D();
            pd.Append(new Dot3D(dot->x, dot->y, dot->z));
            plane.Set(pd, new uint[0], null, null);
            var up = new GeoMultiSurface();
            var down = new GeoMultiSurface();
            if (Surfaces.Cut(State.HandleOf(s), State.HandleOf(plane), State.HandleOf(up), State.HandleOf(down)) == 0)
                return 0;
            c.Update(oid, up.Get(0));
            c.Append(down.Get(0), c.GetAtt(oid), c.GetInfo(oid));
            return 1;
        }

        /// <summary>
        /// The left and right boundary lines of the surfaces whose name field is name: the outlines of those
        /// surfaces, written to the line class with the left/right field set; the number of lines.
        /// </summary>
        public static int BoundLines(void* surfs, string name, void* lines, string leftFld, string rightFld)
        {
            SFeatureCls s = Features.Of(surfs), l = Features.Of(lines);
            if (s == null || l == null)
                return 0;
            int n = 0;
            foreach (long id in Features.Ids(s))
            {
                GeoAnySurface sur = s.GetGeometry(id) as GeoAnySurface;
                if (sur == null || sur.IsEmpty)
                    continue;
                Dots3D pts = sur.GetPoints();
                var line = new GeoVarLine();
                for (int i = 0; i < pts.Count; i++)
                    line.Append(pts.GetItem(i));
                var att = new RalteTec.GeoObjects.Att.Record();
                att.SetValue(leftFld, name);
                att.SetValue(rightFld, name);
                l.Append(line, att, null);
                n++;
            }
            return n;
        }
    }
}
