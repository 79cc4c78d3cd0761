// Stand-in for the GIS SDK's model cutting: splits the triangles of 3D models by a cutting body (inside / outside) or a cutting
// surface (one side / the other). A triangle the cutter crosses is cut by the planes of the cutter's triangles that cross it,
// so the parts meet along the cutter (along its facets where it is curved); each piece goes to the side its centre lies on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.ModelCut
{
    public class G3DModelCut
    {
        public delegate void CutProHandler(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg);

        public event CutProHandler CutProgress;

        /// <summary>Cuts every feature of the class; the inside (or under) parts go to the first class, the others to the
        /// second (the same class may be given twice). Returns the number of parts written, or 0 when cancelled.</summary>
        public int CutSFCls(SFeatureCls src, IGeometry3D cutter, GeomInfo cutterInfo, SFeatureCls inCls, GeomInfo inInfo, SFeatureCls outCls, GeomInfo outInfo)
        {
            if (src == null || cutter == null || src.core.Data == null)
                return 0;
            Cutter c = new Cutter(cutter);
            List<long> ids = new List<long>(src.core.Data.Rows.Keys);
            int written = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (!src.Get(ids[i], out geometry, out att, out info) || !(geometry is IGeometry3D))
                    continue;
                IGeometry3D inPart, outPart;
                Split(c, geometry as IGeometry3D, out inPart, out outPart);
                if (inPart != null && inCls != null && inCls.Append(inPart, att, inInfo ?? info) > 0)
                    written++;
                if (outPart != null && outCls != null && outCls.Append(outPart, att, outInfo ?? info) > 0)
                    written++;
                bool cancel = false;
                CutProgress?.Invoke(src, (int)ids[i], (i + 1) / (double)ids.Count, ref cancel, "");
                if (cancel)
                    return 0;
            }
            return written;
        }

        /// <summary>Cuts one geometry by the cutter; the parts are added to the two multi-surfaces. Returns the number of parts.</summary>
        public int CutGeometryByGeometry(IGeometry3D geometry, GeomInfo info, IGeometry3D cutter, GeomInfo cutterInfo, GeoMultiSurface inPart, GeomInfo inInfo, GeoMultiSurface outPart, GeomInfo outInfo)
        {
            IGeometry3D a, b;
            Split(new Cutter(cutter), geometry, out a, out b);
            return AddSurfaces(a, inPart) + AddSurfaces(b, outPart);
        }

        public int CutGeometryByGeometry(IGeometry3D geometry, GeomInfo info, IGeometry3D cutter, GeomInfo cutterInfo, GeoMultiEntity inPart, GeomInfo inInfo, GeoMultiEntity outPart, GeomInfo outInfo)
        {
            IGeometry3D a, b;
            Split(new Cutter(cutter), geometry, out a, out b);
            int n = 0;
            if (a != null) { Entity(a, inPart.Append()); n++; }
            if (b != null) { Entity(b, outPart.Append()); n++; }
            return n;
        }

        /// <summary>Cuts a surface by a geometry; the parts on the side of the point go to the first list. Returns the number of parts.</summary>
        public int CutSurfaceByGeometry(IGeometry3D surface, Dot3D side, IGeometry cutter, GeoMultiSurface inPart, GeoMultiSurface outPart)
        {
            IGeometry3D cutter3D = cutter as IGeometry3D;
            if (cutter3D == null || surface == null)
                return 0;
            Cutter c = new Cutter(cutter3D);
            IGeometry3D a, b;
            Split(c, surface, out a, out b);
            if (side != null && !c.IsIn(side.X, side.Y, side.Z))
            {
                IGeometry3D t = a;
                a = b;
                b = t;
            }
            return AddSurfaces(a, inPart) + AddSurfaces(b, outPart);
        }

        /// <summary>Writes the line's points, one "x y z" per line; returns 1, or 0 when the file cannot be written.</summary>
        public static int ExportLinToFile(GeoVarLine line, string path)
        {
            try
            {
                Dots3D dots = line.Get3Dots();
                using (StreamWriter w = new StreamWriter(path))
                    for (int i = 0; i < dots.Count; i++)
                        w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", dots.GetItem(i).X, dots.GetItem(i).Y, dots.GetItem(i).Z));
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        public void Dispose()
        {
        }

        // The parts of the geometry in and out of the cutter, of the geometry's own kind (null when a part is empty).
        private static void Split(Cutter cutter, IGeometry3D geometry, out IGeometry3D inPart, out IGeometry3D outPart)
        {
            List<GeoAnySurface> surfaces = Surfaces(geometry);
            List<GeoAnySurface> ins = new List<GeoAnySurface>(), outs = new List<GeoAnySurface>();
            foreach (GeoAnySurface s in surfaces)
            {
                Dots3D p = s.GetPoints();
                uint[] t = s.GetTriangles();
                Piece inP = new Piece(), outP = new Piece();
                for (int i = 0; i + 2 < t.Length; i += 3)
                {
                    Dot3D a = p.GetItem((int)t[i]), b = p.GetItem((int)t[i + 1]), c = p.GetItem((int)t[i + 2]);
                    foreach (List<Dot3D> cell in cutter.Clip(a, b, c))
                    {
                        double x = 0, y = 0, z = 0;
                        foreach (Dot3D d in cell)
                        {
                            x += d.X / cell.Count;
                            y += d.Y / cell.Count;
                            z += d.Z / cell.Count;
                        }
                        (cutter.IsIn(x, y, z) ? inP : outP).Add(cell);
                    }
                }
                if (inP.Count > 0) ins.Add(inP.Surface());
                if (outP.Count > 0) outs.Add(outP.Surface());
            }
            inPart = Make(geometry, ins);
            outPart = Make(geometry, outs);
        }

        private static List<GeoAnySurface> Surfaces(IGeometry3D geometry)
        {
            List<GeoAnySurface> list = new List<GeoAnySurface>();
            if (geometry is GeoAnySurface) list.Add(geometry as GeoAnySurface);
            else if (geometry is GeoAnyEntity) for (int i = 0; i < (geometry as GeoAnyEntity).GetSurfaceNum(); i++) list.Add((geometry as GeoAnyEntity).GetSurface(i));
            else if (geometry is GeoMultiSurface) for (int i = 0; i < (geometry as GeoMultiSurface).GetNum(); i++) list.Add((geometry as GeoMultiSurface).Get(i));
            else if (geometry is GeoMultiEntity) for (int i = 0; i < (geometry as GeoMultiEntity).GetNum(); i++) list.AddRange(Surfaces((geometry as GeoMultiEntity).Get(i)));
            return list;
        }

        // A surface made of convex polygons (each fanned into triangles); points at the same place are one point.
        private class Piece
        {
            private readonly Dots3D dots = new Dots3D();
            private readonly List<uint> triangles = new List<uint>();
            private readonly Dictionary<Tuple<double, double, double>, uint> index = new Dictionary<Tuple<double, double, double>, uint>();

            internal int Count
            {
                get { return triangles.Count; }
            }

            internal void Add(List<Dot3D> polygon)
            {
                for (int i = 1; i + 1 < polygon.Count; i++)
                {
                    uint a = Index(polygon[0]), b = Index(polygon[i]), c = Index(polygon[i + 1]);
                    if (a != b && b != c && a != c)
                        triangles.AddRange(new[] { a, b, c });
                }
            }

            private uint Index(Dot3D d)
            {
                Tuple<double, double, double> key = Tuple.Create(d.X, d.Y, d.Z);
                uint i;
                if (!index.TryGetValue(key, out i))
                {
                    i = (uint)dots.Count;
                    index[key] = i;
                    dots.Append(d.Clone());
                }
                return i;
            }

            internal GeoAnySurface Surface()
            {
                GeoAnySurface s = new GeoAnySurface();
                s.Set(dots, triangles.ToArray(), null, null, null, 0, null);
                return s;
            }
        }

        private static IGeometry3D Make(IGeometry3D like, List<GeoAnySurface> parts)
        {
            if (parts.Count == 0)
                return null;
            if (like is GeoAnySurface && parts.Count == 1)
                return parts[0];
            if (like is GeoAnyEntity || like is GeoMultiEntity)
            {
                GeoAnyEntity e = new GeoAnyEntity();
                foreach (GeoAnySurface s in parts)
                    e.AppendSurface().Set(s.GetPoints(), s.GetTriangles(), null, null, null, 0, null);
                return e;
            }
            GeoMultiSurface m = new GeoMultiSurface();
            foreach (GeoAnySurface s in parts)
                m.Append(s);
            return m;
        }

        private static int AddSurfaces(IGeometry3D part, GeoMultiSurface to)
        {
            if (part == null || to == null)
                return 0;
            foreach (GeoAnySurface s in Surfaces(part))
                to.Append(s);
            return 1;
        }

        private static void Entity(IGeometry3D part, GeoAnyEntity to)
        {
            foreach (GeoAnySurface s in Surfaces(part))
                to.AppendSurface().Set(s.GetPoints(), s.GetTriangles(), null, null, null, 0, null);
        }

        // A cutting body, or surfaces that close round a space (in = inside, by counting crossings of a ray), or a cutting
        // surface (in = behind the nearest triangle).
        private class Cutter
        {
            private readonly List<Dot3D[]> triangles = new List<Dot3D[]>();
            private readonly bool closed;

            internal Cutter(IGeometry3D geometry)
            {
                foreach (GeoAnySurface s in Surfaces(geometry))
                {
                    Dots3D p = s.GetPoints();
                    uint[] t = s.GetTriangles();
                    for (int i = 0; i + 2 < t.Length; i += 3)
                        triangles.Add(new[] { p.GetItem((int)t[i]), p.GetItem((int)t[i + 1]), p.GetItem((int)t[i + 2]) });
                }
                closed = geometry is GeoAnyEntity || geometry is GeoMultiEntity || Closes();
            }

            // Each edge of the triangles (by where its ends lie) is an edge of an even number of them.
            private bool Closes()
            {
                Dictionary<string, int> edges = new Dictionary<string, int>();
                foreach (Dot3D[] t in triangles)
                    for (int i = 0; i < 3; i++)
                    {
                        string a = string.Format(CultureInfo.InvariantCulture, "{0:R} {1:R} {2:R}", t[i].X, t[i].Y, t[i].Z);
                        string b = string.Format(CultureInfo.InvariantCulture, "{0:R} {1:R} {2:R}", t[(i + 1) % 3].X, t[(i + 1) % 3].Y, t[(i + 1) % 3].Z);
                        string key = string.CompareOrdinal(a, b) < 0 ? a + "|" + b : b + "|" + a;
                        int n;
                        edges.TryGetValue(key, out n);
                        edges[key] = n + 1;
                    }
                foreach (int n in edges.Values)
                    if (n % 2 != 0)
                        return false;
                return edges.Count > 0;
            }

            // The triangle cut by the plane of each cutter triangle that crosses a piece of it: convex pieces (in order round
            // the triangle) that the cutter no longer crosses.
            internal List<List<Dot3D>> Clip(Dot3D a, Dot3D b, Dot3D c)
            {
                List<List<Dot3D>> cells = new List<List<Dot3D>> { new List<Dot3D> { a, b, c } };
                double[] n = Normal(a, b, c);
                if (n == null)
                    return cells;
                double eps = 1e-9 * (1 + Math.Max(Size(a), Math.Max(Size(b), Size(c))));
                foreach (Dot3D[] f in triangles)
                {
                    if (Math.Max(f[0].X, Math.Max(f[1].X, f[2].X)) < Math.Min(a.X, Math.Min(b.X, c.X)) - eps || Math.Min(f[0].X, Math.Min(f[1].X, f[2].X)) > Math.Max(a.X, Math.Max(b.X, c.X)) + eps
                        || Math.Max(f[0].Y, Math.Max(f[1].Y, f[2].Y)) < Math.Min(a.Y, Math.Min(b.Y, c.Y)) - eps || Math.Min(f[0].Y, Math.Min(f[1].Y, f[2].Y)) > Math.Max(a.Y, Math.Max(b.Y, c.Y)) + eps
                        || Math.Max(f[0].Z, Math.Max(f[1].Z, f[2].Z)) < Math.Min(a.Z, Math.Min(b.Z, c.Z)) - eps || Math.Min(f[0].Z, Math.Min(f[1].Z, f[2].Z)) > Math.Max(a.Z, Math.Max(b.Z, c.Z)) + eps)
                        continue;
                    double[] fn = Normal(f[0], f[1], f[2]);
                    if (fn == null)
                        continue;
                    List<List<Dot3D>> next = new List<List<Dot3D>>();
                    foreach (List<Dot3D> cell in cells)
                    {
                        List<Dot3D> under, over;
                        if (Crosses(cell, n, f, eps) && Cut(cell, fn, f[0], eps, out under, out over))
                        {
                            next.Add(under);
                            next.Add(over);
                        }
                        else
                            next.Add(cell);
                    }
                    cells = next;
                }
                return cells;
            }

            private static double Size(Dot3D d)
            {
                return Math.Max(Math.Abs(d.X), Math.Max(Math.Abs(d.Y), Math.Abs(d.Z)));
            }

            // The unit normal of the triangle, or null when it has no area.
            private static double[] Normal(Dot3D a, Dot3D b, Dot3D c)
            {
                double ex = b.X - a.X, ey = b.Y - a.Y, ez = b.Z - a.Z, fx = c.X - a.X, fy = c.Y - a.Y, fz = c.Z - a.Z;
                double nx = ey * fz - ez * fy, ny = ez * fx - ex * fz, nz = ex * fy - ey * fx;
                double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
                return l < 1e-300 ? null : new[] { nx / l, ny / l, nz / l };
            }

            private static double Side(double[] n, Dot3D on, Dot3D d)
            {
                return n[0] * (d.X - on.X) + n[1] * (d.Y - on.Y) + n[2] * (d.Z - on.Z);
            }

            // The point of the edge where it meets the plane, worked from the end under it so a shared edge gives the same point.
            private static Dot3D Meet(Dot3D under, double su, Dot3D over, double so)
            {
                double t = su / (su - so);
                return new Dot3D(under.X + (over.X - under.X) * t, under.Y + (over.Y - under.Y) * t, under.Z + (over.Z - under.Z) * t);
            }

            // The cutter triangle f passes through the inside of the cell (a convex polygon in the plane of normal n).
            private static bool Crosses(List<Dot3D> cell, double[] n, Dot3D[] f, double eps)
            {
                double[] s = { Side(n, cell[0], f[0]), Side(n, cell[0], f[1]), Side(n, cell[0], f[2]) };
                List<Dot3D> meet = new List<Dot3D>();
                for (int i = 0; i < 3; i++)
                {
                    int j = (i + 1) % 3;
                    if (Math.Abs(s[i]) <= eps)
                        meet.Add(f[i]);
                    else if (s[i] < -eps && s[j] > eps)
                        meet.Add(Meet(f[i], s[i], f[j], s[j]));
                    else if (s[i] > eps && s[j] < -eps)
                        meet.Add(Meet(f[j], s[j], f[i], s[i]));
                }
                if (meet.Count < 2)
                    return false;
                Dot3D p = meet[0], q = meet[meet.Count - 1];
                double t0 = 0, t1 = 1;
                for (int i = 0; i < cell.Count; i++)
                {
                    Dot3D u = cell[i], v = cell[(i + 1) % cell.Count];
                    double ex = v.X - u.X, ey = v.Y - u.Y, ez = v.Z - u.Z;
                    double[] m = { n[1] * ez - n[2] * ey, n[2] * ex - n[0] * ez, n[0] * ey - n[1] * ex };
                    double g0 = Side(m, u, p), g1 = Side(m, u, q);
                    if (g0 < 0 && g1 < 0)
                        return false;
                    if (g0 < 0)
                        t0 = Math.Max(t0, g0 / (g0 - g1));
                    else if (g1 < 0)
                        t1 = Math.Min(t1, g0 / (g0 - g1));
                }
                double len = Math.Sqrt((q.X - p.X) * (q.X - p.X) + (q.Y - p.Y) * (q.Y - p.Y) + (q.Z - p.Z) * (q.Z - p.Z));
                return (t1 - t0) * len > eps;
            }

            // The cell cut by the plane through on with normal n into the parts under and over it; false when the plane misses it.
            private static bool Cut(List<Dot3D> cell, double[] n, Dot3D on, double eps, out List<Dot3D> under, out List<Dot3D> over)
            {
                under = new List<Dot3D>();
                over = new List<Dot3D>();
                double[] s = new double[cell.Count];
                bool below = false, above = false;
                for (int i = 0; i < cell.Count; i++)
                {
                    s[i] = Side(n, on, cell[i]);
                    below |= s[i] < -eps;
                    above |= s[i] > eps;
                }
                if (!below || !above)
                    return false;
                for (int i = 0; i < cell.Count; i++)
                {
                    int j = (i + 1) % cell.Count;
                    if (s[i] <= eps) under.Add(cell[i]);
                    if (s[i] >= -eps) over.Add(cell[i]);
                    if ((s[i] < -eps && s[j] > eps) || (s[i] > eps && s[j] < -eps))
                    {
                        Dot3D m = s[i] < 0 ? Meet(cell[i], s[i], cell[j], s[j]) : Meet(cell[j], s[j], cell[i], s[i]);
                        under.Add(m);
                        over.Add(m);
                    }
                }
                return under.Count > 2 && over.Count > 2;
            }

            internal bool IsIn(double x, double y, double z)
            {
                return closed ? Inside(x, y, z) : Behind(x, y, z);
            }

            // Odd crossings of a ray going up (a little tilted so it misses edges) mean inside.
            private bool Inside(double x, double y, double z)
            {
                double dx = 1e-4, dy = 2e-4, dz = 1;
                int crossings = 0;
                foreach (Dot3D[] t in triangles)
                {
                    double ex = t[1].X - t[0].X, ey = t[1].Y - t[0].Y, ez = t[1].Z - t[0].Z;
                    double fx = t[2].X - t[0].X, fy = t[2].Y - t[0].Y, fz = t[2].Z - t[0].Z;
                    double px = dy * fz - dz * fy, py = dz * fx - dx * fz, pz = dx * fy - dy * fx;
                    double det = ex * px + ey * py + ez * pz;
                    if (Math.Abs(det) < 1e-12)
                        continue;
                    double sx = x - t[0].X, sy = y - t[0].Y, sz = z - t[0].Z;
                    double u = (sx * px + sy * py + sz * pz) / det;
                    if (u < 0 || u > 1)
                        continue;
                    double qx = sy * ez - sz * ey, qy = sz * ex - sx * ez, qz = sx * ey - sy * ex;
                    double v = (dx * qx + dy * qy + dz * qz) / det;
                    if (v < 0 || u + v > 1)
                        continue;
                    if ((fx * qx + fy * qy + fz * qz) / det > 0)
                        crossings++;
                }
                return crossings % 2 == 1;
            }

            // Behind (against the normal of) the cutting surface's triangle nearest to the point.
            private bool Behind(double x, double y, double z)
            {
                double best = double.MaxValue;
                bool behind = false;
                foreach (Dot3D[] t in triangles)
                {
                    double ex = t[1].X - t[0].X, ey = t[1].Y - t[0].Y, ez = t[1].Z - t[0].Z;
                    double fx = t[2].X - t[0].X, fy = t[2].Y - t[0].Y, fz = t[2].Z - t[0].Z;
                    double nx = ey * fz - ez * fy, ny = ez * fx - ex * fz, nz = ex * fy - ey * fx;
                    double cx = (t[0].X + t[1].X + t[2].X) / 3, cy = (t[0].Y + t[1].Y + t[2].Y) / 3, cz = (t[0].Z + t[1].Z + t[2].Z) / 3;
                    double d = (x - cx) * (x - cx) + (y - cy) * (y - cy) + (z - cz) * (z - cz);
                    if (d < best)
                    {
                        best = d;
                        behind = nx * (x - t[0].X) + ny * (y - t[0].Y) + nz * (z - t[0].Z) < 0;
                    }
                }
                return behind;
            }
        }
    }
}
