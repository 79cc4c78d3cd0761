// Stand-in for the native engine's surface objects (CAnySurface): the handle of an SDK GeoAnySurface resolved to
// the managed surface, and the mesh operations the 011 calls ask of it, done plainly on its points and triangles.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class Surfaces
    {
        /// <summary>Surfaces a native object produced, kept for it to hand out one by one.</summary>
        public sealed class Results
        {
            public readonly List<GeoAnySurface> Items = new List<GeoAnySurface>();
        }

        public static GeoAnySurface Of(void* handle) { return State.Managed<GeoAnySurface>(handle); }

        private static List<double[]> Pts(GeoAnySurface s)
        {
            var list = new List<double[]>();
            Dots3D d = s.GetPoints();
            for (int i = 0; d != null && i < d.Count; i++)
                list.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y, d.GetItem(i).Z });
            return list;
        }

        private static void Put(GeoAnySurface s, List<double[]> pts, IList<uint> tris)
        {
            var d = new Dots3D();
            foreach (double[] p in pts)
                d.Append(new Dot3D(p[0], p[1], p[2]));
            s.Set(d, tris.ToArray(), null, null);
        }

        private static double[] Normal(double[] a, double[] b, double[] c)
        {
            double ux = b[0] - a[0], uy = b[1] - a[1], uz = b[2] - a[2], vx = c[0] - a[0], vy = c[1] - a[1], vz = c[2] - a[2];
            return new[] { uy * vz - uz * vy, uz * vx - ux * vz, ux * vy - uy * vx };
        }

        public static int CopyTo(GeoAnySurface src, void* destHandle)
        {
            GeoAnySurface dest = Of(destHandle);
            if (src == null || dest == null)
                return 0;
            Put(dest, Pts(src), src.GetTriangles());
            return 1;
        }

        public static int CopyTo(void* srcHandle, void* destHandle) { return CopyTo(Of(srcHandle), destHandle); }

        /// <summary>Whether the summed triangle normals point up (z &gt;= 0).</summary>
        public static bool IsTopUp(void* handle)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || s.GetTriangleNum() == 0)
                return false;
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            double z = 0;
            for (int i = 0; i + 2 < t.Length; i += 3)
                z += Normal(p[(int)t[i]], p[(int)t[i + 1]], p[(int)t[i + 2]])[2];
            return z >= 0;
        }

        /// <summary>Turns every triangle so that its normal points up.</summary>
        public static void Orient(void* handle)
        {
            GeoAnySurface s = Of(handle);
            if (s == null)
                return;
            List<double[]> p = Pts(s);
            uint[] t = (uint[])s.GetTriangles().Clone();
            for (int i = 0; i + 2 < t.Length; i += 3)
                if (Normal(p[(int)t[i]], p[(int)t[i + 1]], p[(int)t[i + 2]])[2] < 0)
                {
                    uint x = t[i + 1];
                    t[i + 1] = t[i + 2];
                    t[i + 2] = x;
                }
            Put(s, p, t);
        }

        /// <summary>Merges points closer than tolerance and drops triangles that collapse.</summary>
        public static void Weld(void* handle, double tolerance)
        {
            GeoAnySurface s = Of(handle);
            if (s == null)
                return;
            List<double[]> p = Pts(s), kept = new List<double[]>();
            var map = new int[p.Count];
            for (int i = 0; i < p.Count; i++)
            {
                int j = kept.FindIndex(q => Math.Abs(q[0] - p[i][0]) <= tolerance && Math.Abs(q[1] - p[i][1]) <= tolerance && Math.Abs(q[2] - p[i][2]) <= tolerance);
                if (j < 0)
                {
                    j = kept.Count;
                    kept.Add(p[i]);
                }
                map[i] = j;
            }
            uint[] t = s.GetTriangles();
            var tris = new List<uint>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                int a = map[t[i]], b = map[t[i + 1]], c = map[t[i + 2]];
                if (a != b && b != c && a != c)
                    tris.AddRange(new[] { (uint)a, (uint)b, (uint)c });
            }
            Put(s, kept, tris);
        }

        /// <summary>Extends the surface by a tenth about its centre in X and Y; 1 when it has points.</summary>
        public static int Extend(void* handle)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || s.GetPointNum() == 0)
                return 0;
            List<double[]> p = Pts(s);
            double cx = p.Average(q => q[0]), cy = p.Average(q => q[1]);
            foreach (double[] q in p)
            {
                q[0] = cx + (q[0] - cx) * 1.1;
                q[1] = cy + (q[1] - cy) * 1.1;
            }
            Put(s, p, s.GetTriangles());
            return 1;
        }

        /// <summary>Sets the point normals (the mean of the normals of the triangles at each point).</summary>
        public static int Normals(void* handle)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || s.GetTriangleNum() == 0)
                return 0;
            List<double[]> p = Pts(s);
            var n = p.Select(q => new double[3]).ToList();
            uint[] t = s.GetTriangles();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                double[] f = Normal(p[(int)t[i]], p[(int)t[i + 1]], p[(int)t[i + 2]]);
                for (int k = 0; k < 3; k++)
                    for (int c = 0; c < 3; c++)
                        n[(int)t[i + k]][c] += f[c];
            }
            var normals = new Dots3D();
            foreach (double[] v in n)
            {
                double len = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
                normals.Append(new Dot3D(len > 0 ? v[0] / len : 0, len > 0 ? v[1] / len : 0, len > 0 ? v[2] / len : 1));
            }
            s.Set(s.GetPoints(), s.GetTriangles(), s.GetTopo(), s.GetColor(), normals, 0, null);
            return 1;
        }

        /// <summary>Moves each point toward the mean of its neighbours until no point moves more than eps (at most 20 passes).</summary>
        public static int Smooth(void* handle, double eps, D_3DOT* samples, int count)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || s.GetTriangleNum() == 0)
                return 0;
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            var nb = p.Select(q => new HashSet<int>()).ToList();
            for (int i = 0; i + 2 < t.Length; i += 3)
                for (int k = 0; k < 3; k++)
                {
                    nb[(int)t[i + k]].Add((int)t[i + (k + 1) % 3]);
                    nb[(int)t[i + k]].Add((int)t[i + (k + 2) % 3]);
                }
            for (int pass = 0; pass < 20; pass++)
            {
                double moved = 0;
                var z = p.Select((q, i) => nb[i].Count > 0 ? (q[2] + nb[i].Average(j => p[j][2])) / 2 : q[2]).ToList();
                for (int i = 0; i < p.Count; i++)
                {
                    moved = Math.Max(moved, Math.Abs(z[i] - p[i][2]));
                    p[i][2] = z[i];
                }
                for (int k = 0; k < count; k++)
                {
                    int best = 0;
                    for (int i = 1; i < p.Count; i++)
                        if (Math.Pow(p[i][0] - samples[k].x, 2) + Math.Pow(p[i][1] - samples[k].y, 2) < Math.Pow(p[best][0] - samples[k].x, 2) + Math.Pow(p[best][1] - samples[k].y, 2))
                            best = i;
                    p[best][2] = samples[k].z;
                }
                if (moved <= eps)
                    break;
            }
            Put(s, p, t);
            return 1;
        }

        /// <summary>Splits every triangle into four at its edge midpoints, times times, into dest.</summary>
        public static int Subdivide(void* srcHandle, void* destHandle, int times)
        {
            GeoAnySurface src = Of(srcHandle), dest = Of(destHandle);
            if (src == null || dest == null || src.GetTriangleNum() == 0)
                return 0;
            List<double[]> p = Pts(src);
            var t = src.GetTriangles().ToList();
            for (int n = 0; n < Math.Max(times, 1); n++)
            {
                var mid = new Dictionary<long, uint>();
                Func<uint, uint, uint> m = (a, b) =>
                {
                    long key = Math.Min(a, b) * 0x100000000L + Math.Max(a, b);
                    uint idx;
                    if (!mid.TryGetValue(key, out idx))
                    {
                        idx = (uint)p.Count;
                        p.Add(new[] { (p[(int)a][0] + p[(int)b][0]) / 2, (p[(int)a][1] + p[(int)b][1]) / 2, (p[(int)a][2] + p[(int)b][2]) / 2 });
                        mid[key] = idx;
                    }
                    return idx;
                };
                var next = new List<uint>();
                for (int i = 0; i + 2 < t.Count; i += 3)
                {
                    uint a = t[i], b = t[i + 1], c = t[i + 2], ab = m(a, b), bc = m(b, c), ca = m(c, a);
                    next.AddRange(new[] { a, ab, ca, ab, b, bc, ca, bc, c, ab, bc, ca });
                }
                t = next;
            }
            Put(dest, p, t);
            return 1;
        }

        /// <summary>Copies src to dest without triangles that repeat another (same three points).</summary>
        public static int RemoveRepeated(void* srcHandle, void* destHandle)
        {
            GeoAnySurface src = Of(srcHandle), dest = Of(destHandle);
            if (src == null || dest == null)
                return 0;
            uint[] t = src.GetTriangles();
            var seen = new HashSet<string>();
            var kept = new List<uint>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                var key = string.Join(",", new[] { t[i], t[i + 1], t[i + 2] }.OrderBy(x => x));
                if (seen.Add(key))
                    kept.AddRange(new[] { t[i], t[i + 1], t[i + 2] });
            }
            Put(dest, Pts(src), kept);
            return t.Length / 3 - kept.Count / 3;
        }

        /// <summary>
        /// Cuts surface a by the plane fitted through b: the triangles of a above the plane go to outA, those below to outB.
        /// </summary>
        public static int Cut(void* aHandle, void* bHandle, void* outAHandle, void* outBHandle)
        {
            GeoAnySurface a = Of(aHandle), b = Of(bHandle);
            GeoMultiSurface outA = State.Managed<GeoMultiSurface>(outAHandle), outB = State.Managed<GeoMultiSurface>(outBHandle);
            if (a == null || b == null || outA == null || outB == null || b.GetPointNum() == 0)
                return 0;
            List<double[]> pb = Pts(b);
            double zb = pb.Average(q => q[2]);
            List<double[]> p = Pts(a);
            uint[] t = a.GetTriangles();
            var up = new List<uint>();
            var down = new List<uint>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                ((p[(int)t[i]][2] + p[(int)t[i + 1]][2] + p[(int)t[i + 2]][2]) / 3 >= zb ? up : down).AddRange(new[] { t[i], t[i + 1], t[i + 2] });
            if (up.Count > 0)
                Put(outA.Append(), p, up);
            if (down.Count > 0)
                Put(outB.Append(), p, down);
            return up.Count > 0 && down.Count > 0 ? 1 : 0;
        }

        /// <summary>Builds the strip of triangles between two lines, each resampled to the larger point count.</summary>
        public static int Loft(void* handle, D_3DOT* line1, int n1, D_3DOT* line2, int n2)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || n1 < 2 || n2 < 2)
                return 0;
            int n = Math.Max(n1, n2);
            var p = new List<double[]>();
            p.AddRange(Resample(line1, n1, n));
            p.AddRange(Resample(line2, n2, n));
            var t = new List<uint>();
            for (int i = 0; i + 1 < n; i++)
                t.AddRange(new[] { (uint)i, (uint)(i + 1), (uint)(n + i), (uint)(i + 1), (uint)(n + i + 1), (uint)(n + i) });
            Put(s, p, t);
            return 1;
        }

        private static List<double[]> Resample(D_3DOT* pts, int count, int n)
        {
            var list = new List<double[]>();
            for (int i = 0; i < n; i++)
            {
                double f = (double)i * (count - 1) / (n - 1);
                int k = Math.Min((int)f, count - 2);
                double r = f - k;
                list.Add(new[] { pts[k].x + (pts[k + 1].x - pts[k].x) * r, pts[k].y + (pts[k + 1].y - pts[k].y) * r, pts[k].z + (pts[k + 1].z - pts[k].z) * r });
            }
            return list;
        }

        /// <summary>Puts all the surfaces of a body into one surface.</summary>
        public static void FromEntity(void* entHandle, void* surHandle)
        {
            GeoAnyEntity e = State.Managed<GeoAnyEntity>(entHandle);
            GeoAnySurface s = Of(surHandle);
            if (e == null || s == null)
                return;
            var p = new List<double[]>();
            var t = new List<uint>();
            for (int i = 0; i < e.GetSurfaceNum(); i++)
            {
                GeoAnySurface part = e.GetSurface(i);
                uint b = (uint)p.Count;
                p.AddRange(Pts(part));
                t.AddRange(part.GetTriangles().Select(x => x + b));
            }
            Put(s, p, t);
        }

        /// <summary>A new surface appended to the body behind a handle; its handle.</summary>
        public static CAnySurface* AppendToEntity(void* entHandle)
        {
            GeoAnyEntity e = State.Managed<GeoAnyEntity>(entHandle);
            return e == null ? null : (CAnySurface*)State.HandleOf(e.AppendSurface());
        }

        /// <summary>
        /// Traces the contour lines of the surface at startZ, startZ + step, ... into the line class at linUrl; the number of lines.
        /// </summary>
        public static int TraceContours(void* handle, string linUrl, double startZ, double step)
        {
            GeoAnySurface s = Of(handle);
            SFeatureCls cls = Features.Open(linUrl);
            if (s == null || cls == null || step <= 0)
                return 0;
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            double zmax = p.Max(q => q[2]);
            int lines = 0;
            for (double z = startZ; z <= zmax; z += step)
                for (int i = 0; i + 2 < t.Length; i += 3)
                {
                    var cut = new List<double[]>();
                    for (int k = 0; k < 3; k++)
                    {
                        double[] a = p[(int)t[i + k]], b = p[(int)t[i + (k + 1) % 3]];
                        if ((a[2] - z) * (b[2] - z) < 0 || (a[2] == z && b[2] != z))
                        {
                            double r = (z - a[2]) / (b[2] - a[2]);
                            cut.Add(new[] { a[0] + (b[0] - a[0]) * r, a[1] + (b[1] - a[1]) * r });
                        }
                    }
                    if (cut.Count >= 2)
                    {
                        var line = new GeoVarLine();
                        line.Append(new Dot3D(cut[0][0], cut[0][1], z));
                        line.Append(new Dot3D(cut[1][0], cut[1][1], z));
                        cls.Append(line, null, null);
                        lines++;
                    }
                }
            return lines;
        }

        /// <summary>The segments where a triangle of a crosses a triangle of b: for each pair, the points where the edges of
        /// either pierce the other, from the first to the farthest; touching and coplanar pairs give none.</summary>
        public static List<double[][]> CrossSegments(void* a, void* b)
        {
            var segs = new List<double[][]>();
            GeoAnySurface sa = Of(a), sb = Of(b);
            if (sa == null || sb == null)
                return segs;
            List<double[]> pa = Pts(sa), pb = Pts(sb);
            uint[] ta = sa.GetTriangles(), tb = sb.GetTriangles();
            for (int i = 0; i + 2 < ta.Length; i += 3)
                for (int j = 0; j + 2 < tb.Length; j += 3)
                {
                    double[][] p = { pa[(int)ta[i]], pa[(int)ta[i + 1]], pa[(int)ta[i + 2]] }, q = { pb[(int)tb[j]], pb[(int)tb[j + 1]], pb[(int)tb[j + 2]] };
                    var hits = new List<double[]>();
                    for (int k = 0; k < 3; k++)
                    {
                        Pierce(p[k], p[(k + 1) % 3], q, hits);
                        Pierce(q[k], q[(k + 1) % 3], p, hits);
                    }
                    double[] far = hits.Count > 1 ? hits.OrderByDescending(h => Dist(h, hits[0])).First() : null;
                    if (far != null && Dist(far, hits[0]) > 1e-9)
                        segs.Add(new[] { hits[0], far });
                }
            return segs;
        }

        // Where the segment from o to e passes through the triangle t (not along its plane), added to hits.
        private static void Pierce(double[] o, double[] e, double[][] t, List<double[]> hits)
        {
            double[] d = Sub(e, o), e1 = Sub(t[1], t[0]), e2 = Sub(t[2], t[0]), h = Cross(d, e2);
            double det = Dot(e1, h);
            if (Math.Abs(det) < 1e-12)
                return;
            double[] s = Sub(o, t[0]), qv = Cross(s, e1);
            double u = Dot(s, h) / det, v = Dot(d, qv) / det, r = Dot(e2, qv) / det;
            const double eps = 1e-9;
            if (u >= -eps && v >= -eps && u + v <= 1 + eps && r >= -eps && r <= 1 + eps)
                hits.Add(new[] { o[0] + d[0] * r, o[1] + d[1] * r, o[2] + d[2] * r });
        }

        private static double[] Sub(double[] a, double[] b) { return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] }; }

        private static double[] Cross(double[] a, double[] b) { return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] }; }

        private static double Dot(double[] a, double[] b) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }

        private static double Dist(double[] a, double[] b) { double[] d = Sub(a, b); return Math.Sqrt(Dot(d, d)); }

        /// <summary>
        /// Closes each surface of the class at surUrl into a body down to the elevation bottom (a flat base), into the
        /// class at etyUrl, which is made when missing and registered as a geological body; the number of bodies.
        /// </summary>
        public static int ExtrudeClass(string surUrl, double bottom, string etyUrl)
        {
            SFeatureCls src = Features.Open(surUrl), dest = Features.Open(etyUrl);
            if (src == null)
                return 0;
            if (dest == null && etyUrl != null && etyUrl.IndexOf("/sfcls/", StringComparison.OrdinalIgnoreCase) > 0)
            {
                DataBase db = DataBase.OpenByURL(etyUrl);
                var made = new SFeatureCls(db);
                string name = etyUrl.Substring(etyUrl.LastIndexOf('/') + 1);
                if (db != null && made.Create(name, RalteTec.GeoObjects.GeomType.Entity, 0, 0, src.Fields) > 0)
                {
                    Catalogue.Register((void*)db.Handle, made.ClsID, (int)RalteTec.Geologic.Model.ObjCls.GMLayerType.GM_DZT_3D_Ent, 0, 3);
                    dest = made;
                }
            }
            if (dest == null)
                return 0;
            int n = 0;
            foreach (long id in Features.Ids(src))
            {
                GeoAnySurface s = src.GetGeometry(id) as GeoAnySurface;
                if (s == null || s.IsEmpty)
                    continue;
                dest.Append(Extrude(s, 0, bottom), src.GetAtt(id), null);
                n++;
            }
            return n;
        }

        /// <summary>The body closed by the surface, the surface moved down by depth (or to the elevation bottom), and the side walls between their borders.</summary>
        public static GeoAnyEntity Extrude(GeoAnySurface s, double depth, double? bottom = null)
        {
            Func<double, double> low = z => bottom ?? z - depth;
            var e = new GeoAnyEntity();
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            Put(e.AppendSurface(), p, t);
            Put(e.AppendSurface(), p.Select(q => new[] { q[0], q[1], low(q[2]) }).ToList(), t);
            var edges = new Dictionary<long, int>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                for (int k = 0; k < 3; k++)
                {
                    uint a = t[i + k], b = t[i + (k + 1) % 3];
                    long key = Math.Min(a, b) * 0x100000000L + Math.Max(a, b);
                    edges[key] = edges.ContainsKey(key) ? edges[key] + 1 : 1;
                }
            var side = new List<double[]>();
            var st = new List<uint>();
            foreach (var pair in edges.Where(x => x.Value == 1))
            {
                int a = (int)(pair.Key >> 32), b = (int)(pair.Key & 0xFFFFFFFF);
                uint k = (uint)side.Count;
                side.Add(p[a]);
                side.Add(p[b]);
                side.Add(new[] { p[b][0], p[b][1], low(p[b][2]) });
                side.Add(new[] { p[a][0], p[a][1], low(p[a][2]) });
                st.AddRange(new[] { k, k + 1, k + 2, k, k + 2, k + 3 });
            }
            Put(e.AppendSurface(), side, st);
            return e;
        }
            private static Dictionary<long, int> EdgeUse(uint[] t)
        {
            var edges = new Dictionary<long, int>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                for (int k = 0; k < 3; k++)
                {
                    uint a = t[i + k], b = t[i + (k + 1) % 3];
                    long key = Math.Min(a, b) * 0x100000000L + Math.Max(a, b);
                    edges[key] = edges.ContainsKey(key) ? edges[key] + 1 : 1;
                }
            return edges;
        }

        /// <summary>The border edges of the surface chained into outlines; their number.</summary>
        public static int Boundary(void* handle, List<Dots3D> outlines)
        {
            GeoAnySurface s = Of(handle);
            if (s == null)
                return 0;
            List<double[]> p = Pts(s);
            var border = EdgeUse(s.GetTriangles()).Where(e => e.Value == 1).Select(e => new[] { (int)(e.Key >> 32), (int)(e.Key & 0xFFFFFFFF) }).ToList();
            int n = 0;
            while (border.Count > 0)
            {
                var ring = new List<int> { border[0][0], border[0][1] };
                border.RemoveAt(0);
                for (bool grown = true; grown;)
                {
                    grown = false;
                    int last = ring[ring.Count - 1];
                    int k = border.FindIndex(e => e[0] == last || e[1] == last);
                    if (k >= 0)
                    {
                        ring.Add(border[k][0] == last ? border[k][1] : border[k][0]);
                        border.RemoveAt(k);
                        grown = true;
                    }
                }
                var d = new Dots3D();
                foreach (int i in ring)
                    d.Append(new Dot3D(p[i][0], p[i][1], p[i][2]));
                outlines.Add(d);
                n++;
            }
            return n;
        }

        /// <summary>Whether every edge of the body's surfaces is shared by two triangles; the open edges go to openEdges.</summary>
        public static bool IsClosed(void* entHandle, GeoLines openEdges)
        {
            GeoAnyEntity e = State.Managed<GeoAnyEntity>(entHandle);
            if (e == null)
                return false;
            var all = new GeoAnySurface();
            FromEntity(entHandle, State.HandleOf(all));
            Weld(State.HandleOf(all), 1e-6);
            List<double[]> p = Pts(all);
            bool closed = true;
            foreach (var edge in EdgeUse(all.GetTriangles()).Where(x => x.Value != 2))
            {
                closed = false;
                if (openEdges == null)
                    continue;
                var line = new GeoVarLine();
                double[] a = p[(int)(edge.Key >> 32)], b = p[(int)(edge.Key & 0xFFFFFFFF)];
                line.Append(new Dot3D(a[0], a[1], a[2]));
                line.Append(new Dot3D(b[0], b[1], b[2]));
                openEdges.Append(line);
            }
            return closed && all.GetTriangleNum() > 0;
        }

        /// <summary>The points where the segment a-b crosses the triangles of the surface, into result; their number.</summary>
        public static int SegmentCrossings(void* handle, D_3DOT* a, D_3DOT* b, void* result)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || a == null || b == null)
                return 0;
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            double[] o = { a->x, a->y, a->z }, dir = { b->x - a->x, b->y - a->y, b->z - a->z };
            var hits = new List<double[]>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                double[] v0 = p[(int)t[i]], v1 = p[(int)t[i + 1]], v2 = p[(int)t[i + 2]];
                double[] e1 = { v1[0] - v0[0], v1[1] - v0[1], v1[2] - v0[2] }, e2 = { v2[0] - v0[0], v2[1] - v0[1], v2[2] - v0[2] };
                double[] h = { dir[1] * e2[2] - dir[2] * e2[1], dir[2] * e2[0] - dir[0] * e2[2], dir[0] * e2[1] - dir[1] * e2[0] };
                double det = e1[0] * h[0] + e1[1] * h[1] + e1[2] * h[2];
                if (Math.Abs(det) < 1e-12)
                    continue;
                double[] sv = { o[0] - v0[0], o[1] - v0[1], o[2] - v0[2] };
                double u = (sv[0] * h[0] + sv[1] * h[1] + sv[2] * h[2]) / det;
                double[] q = { sv[1] * e1[2] - sv[2] * e1[1], sv[2] * e1[0] - sv[0] * e1[2], sv[0] * e1[1] - sv[1] * e1[0] };
                double v = (dir[0] * q[0] + dir[1] * q[1] + dir[2] * q[2]) / det;
                double r = (e2[0] * q[0] + e2[1] * q[1] + e2[2] * q[2]) / det;
                if (u >= 0 && v >= 0 && u + v <= 1 && r >= 0 && r <= 1)
                    hits.Add(new[] { o[0] + dir[0] * r, o[1] + dir[1] * r, o[2] + dir[2] * r });
            }
            Lines.SetPoints(result, hits);
            return hits.Count;
        }

        /// <summary>Fan triangles over the outline, each inner point splitting the triangle it falls in; the number of triangles.</summary>
        public static int Triangulate(void* handle, void* outline, void* points)
        {
            GeoAnySurface s = Of(handle);
            List<double[]> ring = Lines.Points(outline);
            if (s == null || ring.Count < 3)
                return 0;
            var t = new List<uint>();
            for (int i = 1; i + 1 < ring.Count; i++)
                t.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
            Put(s, ring, t);
            if (points != null)
                foreach (double[] q in Lines.Points(points))
                {
                    D_3DOT d = new D_3DOT { x = q[0], y = q[1], z = q[2] };
                    AddPoint(handle, &d, 0);
                }
            return s.GetTriangleNum();
        }

        private static bool InTriangle(double[] a, double[] b, double[] c, double x, double y)
        {
            double d1 = (x - b[0]) * (a[1] - b[1]) - (a[0] - b[0]) * (y - b[1]);
            double d2 = (x - c[0]) * (b[1] - c[1]) - (b[0] - c[0]) * (y - c[1]);
            double d3 = (x - a[0]) * (c[1] - a[1]) - (c[0] - a[0]) * (y - a[1]);
            return !((d1 < 0 || d2 < 0 || d3 < 0) && (d1 > 0 || d2 > 0 || d3 > 0));
        }

        /// <summary>Adds the point, splitting the triangle under it in plan into three; 0 when it is on no triangle or on a point (within precision).</summary>
        public static int AddPoint(void* handle, D_3DOT* dot, double precision)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || dot == null)
                return 0;
            List<double[]> p = Pts(s);
            if (p.Any(q => Math.Abs(q[0] - dot->x) <= precision && Math.Abs(q[1] - dot->y) <= precision && Math.Abs(q[2] - dot->z) <= precision))
                return 0;
            var t = s.GetTriangles().ToList();
            for (int i = 0; i + 2 < t.Count; i += 3)
                if (InTriangle(p[(int)t[i]], p[(int)t[i + 1]], p[(int)t[i + 2]], dot->x, dot->y))
                {
                    uint n = (uint)p.Count, a = t[i], b = t[i + 1], c = t[i + 2];
                    p.Add(new[] { dot->x, dot->y, dot->z });
                    t.RemoveRange(i, 3);
                    t.AddRange(new[] { a, b, n, b, c, n, c, a, n });
                    Put(s, p, t);
                    return 1;
                }
            return 0;
        }

        /// <summary>Removes point index and its triangles; the hole is fanned from its first border point when fillHole.</summary>
        public static int RemovePoint(void* handle, int index, bool fillHole)
        {
            GeoAnySurface s = Of(handle);
            if (s == null || index < 0 || index >= s.GetPointNum())
                return 0;
            List<double[]> p = Pts(s);
            uint[] t = s.GetTriangles();
            var keep = new List<uint>();
            var ring = new List<uint>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                if (t[i] == index || t[i + 1] == index || t[i + 2] == index)
                {
                    foreach (uint v in new[] { t[i], t[i + 1], t[i + 2] })
                        if (v != index && !ring.Contains(v))
                            ring.Add(v);
                    continue;
                }
                keep.AddRange(new[] { t[i], t[i + 1], t[i + 2] });
            }
            if (fillHole)
                for (int i = 1; i + 1 < ring.Count; i++)
                    keep.AddRange(new[] { ring[0], ring[i], ring[i + 1] });
            p.RemoveAt(index);
            Put(s, p, keep.Select(v => v > index ? v - 1 : v).ToList());
            return 1;
        }

        /// <summary>The points the two surfaces share (within 1e-6), into dotsA and dotsB; their number.</summary>
        public static int SharedPoints(void* aHandle, void* bHandle, void* dotsA, void* dotsB)
        {
            GeoAnySurface a = Of(aHandle), b = Of(bHandle);
            if (a == null || b == null)
                return 0;
            List<double[]> pb = Pts(b);
            var shared = Pts(a).Where(q => pb.Any(r => Math.Abs(q[0] - r[0]) < 1e-6 && Math.Abs(q[1] - r[1]) < 1e-6 && Math.Abs(q[2] - r[2]) < 1e-6)).ToList();
            if (dotsA != null)
                Lines.SetPoints(dotsA, shared);
            if (dotsB != null)
                Lines.SetPoints(dotsB, shared);
            return shared.Count;
        }

        /// <summary>The points of the surface above the mean height of the fault into up, the others into down; 1 when both have points.</summary>
        public static int SplitPoints(void* handle, void* faultHandle, void* up, void* down)
        {
            GeoAnySurface s = Of(handle), f = Of(faultHandle);
            if (s == null || f == null || f.GetPointNum() == 0)
                return 0;
            double z = Pts(f).Average(q => q[2]);
            List<double[]> p = Pts(s);
            var above = p.Where(q => q[2] >= z).ToList();
            var below = p.Where(q => q[2] < z).ToList();
            Lines.SetPoints(up, above);
            Lines.SetPoints(down, below);
            return above.Count > 0 && below.Count > 0 ? 1 : 0;
        }
    }
}
