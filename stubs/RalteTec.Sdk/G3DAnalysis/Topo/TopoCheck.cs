// Stand-in for the GIS SDK's 3D topology check: finds and repairs faults of triangulated surfaces (repeated and unused points,
// repeated and degenerate triangles, edges shared by more than two triangles, several outlines).
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.Topo
{
    public class TopoCheck
    {
        public delegate void ProHandler(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg);

        public event ProHandler Progress;

        /// <summary>Checks every 3D feature of the class; points closer than the tolerance count as one. Returns 1 when checked
        /// (the faults, none for a clean class, in errors), 0 when there is no class to check, or -1 when cancelled.</summary>
        public int TopoErrorCheck(SFeatureCls sfcls, out List<TopoErrorInfo> errors, TopoCheckOption option, double tolerance)
        {
            errors = new List<TopoErrorInfo>();
            if (sfcls == null || sfcls.core.Data == null)
                return 0;
            List<long> ids = new List<long>(sfcls.core.Data.Rows.Keys);
            for (int i = 0; i < ids.Count; i++)
            {
                IGeometry3D geometry = sfcls.GetGeometry(ids[i]) as IGeometry3D;
                if (geometry != null)
                    foreach (KeyValuePair<int[], GeoAnySurface> part in Surfaces(geometry))
                        foreach (TopoErrorInfo e in Check(part.Value, tolerance))
                        {
                            e.OID = ids[i];
                            e.index = part.Key[0];
                            e.subIndex = part.Key[1];
                            errors.Add(e);
                        }
                bool cancel = false;
                Progress?.Invoke(sfcls, (int)ids[i], (i + 1) / (double)ids.Count, ref cancel, "");
                if (cancel)
                    return -1;
            }
            return 1;
        }

        /// <summary>Repairs the geometry in place (merges repeated points, drops unused points and repeated or degenerate
        /// triangles); tells how many of each kind it removed.</summary>
        public int RepaireTop(IGeometry3D geometry, out Dictionary<TopoErrorType, int> removed, double tolerance)
        {
            removed = new Dictionary<TopoErrorType, int>();
            if (geometry == null)
                return 0;
            foreach (KeyValuePair<int[], GeoAnySurface> part in Surfaces(geometry))
                Repair(part.Value, tolerance, removed);
            int n = 0;
            foreach (int count in removed.Values)
                n += count;
            return n;
        }

        /// <summary>Repairs every 3D feature of the class. Returns the number of faults removed, or -1 when cancelled.</summary>
        public int RepaireTop(SFeatureCls sfcls, out Dictionary<TopoErrorType, int> removed, double tolerance)
        {
            removed = new Dictionary<TopoErrorType, int>();
            if (sfcls == null || sfcls.core.Data == null)
                return 0;
            List<long> ids = new List<long>(sfcls.core.Data.Rows.Keys);
            int n = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (sfcls.Get(ids[i], out geometry, out att, out info) && geometry is IGeometry3D)
                {
                    Dictionary<TopoErrorType, int> one;
                    int fixedCount = RepaireTop(geometry as IGeometry3D, out one, tolerance);
                    if (fixedCount > 0)
                    {
                        sfcls.Update(ids[i], geometry, att, info);
                        n += fixedCount;
                        foreach (KeyValuePair<TopoErrorType, int> kv in one)
                            removed[kv.Key] = (removed.ContainsKey(kv.Key) ? removed[kv.Key] : 0) + kv.Value;
                    }
                }
                bool cancel = false;
                Progress?.Invoke(sfcls, (int)ids[i], (i + 1) / (double)ids.Count, ref cancel, "");
                if (cancel)
                    return -1;
            }
            return n;
        }

        /// <summary>The body's surfaces as one surface.</summary>
        public static int AnyEntity2Surface(GeoAnyEntity entity, out GeoAnySurface surface)
        {
            Dots3D dots = new Dots3D();
            List<uint> triangles = new List<uint>();
            for (int i = 0; entity != null && i < entity.GetSurfaceNum(); i++)
            {
                GeoAnySurface s = entity.GetSurface(i);
                uint start = (uint)dots.Count;
                Dots3D p = s.GetPoints();
                for (int j = 0; j < p.Count; j++)
                    dots.Append(p.GetItem(j));
                foreach (uint t in s.GetTriangles())
                    triangles.Add(start + t);
            }
            surface = new GeoAnySurface();
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
            return triangles.Count / 3;
        }

        /// <summary>Adds the surface's outlines (chains of edges used by one triangle only) to the lines; returns how many.</summary>
        public static int GetSurfaceBound(GeoAnySurface surface, GeoLines lines, out byte lacked)
        {
            lacked = 0;
            Dots3D p = surface.GetPoints();
            Dictionary<int, int> next = new Dictionary<int, int>();
            foreach (KeyValuePair<long, int> edge in EdgeUse(surface.GetTriangles(), true))
                if (edge.Value == 1)
                    next[(int)(edge.Key >> 32)] = (int)(edge.Key & 0xffffffff);
            int count = 0;
            while (next.Count > 0)
            {
                int start = 0;
                foreach (int k in next.Keys) { start = k; break; }
                GeoVarLine line = new GeoVarLine();
                int at = start, guard = 0;
                while (next.ContainsKey(at) && guard++ < 100000)
                {
                    line.Append(p.GetItem(at));
                    int to = next[at];
                    next.Remove(at);
                    at = to;
                }
                line.Append(p.GetItem(at));
                lines.Append(line);
                count++;
            }
            return count;
        }

        // The surfaces of a geometry with their index (surface; for multi-bodies, body then surface in it).
        private static List<KeyValuePair<int[], GeoAnySurface>> Surfaces(IGeometry3D geometry)
        {
            List<KeyValuePair<int[], GeoAnySurface>> list = new List<KeyValuePair<int[], GeoAnySurface>>();
            if (geometry is GeoAnySurface)
                list.Add(new KeyValuePair<int[], GeoAnySurface>(new[] { -1, -1 }, geometry as GeoAnySurface));
            else if (geometry is GeoAnyEntity)
                for (int i = 0; i < (geometry as GeoAnyEntity).GetSurfaceNum(); i++)
                    list.Add(new KeyValuePair<int[], GeoAnySurface>(new[] { i, -1 }, (geometry as GeoAnyEntity).GetSurface(i)));
            else if (geometry is GeoMultiSurface)
                for (int i = 0; i < (geometry as GeoMultiSurface).GetNum(); i++)
                    list.Add(new KeyValuePair<int[], GeoAnySurface>(new[] { i, -1 }, (geometry as GeoMultiSurface).Get(i)));
            else if (geometry is GeoMultiEntity)
                for (int i = 0; i < (geometry as GeoMultiEntity).GetNum(); i++)
                {
                    GeoAnyEntity e = (geometry as GeoMultiEntity).Get(i);
                    for (int j = 0; j < e.GetSurfaceNum(); j++)
                        list.Add(new KeyValuePair<int[], GeoAnySurface>(new[] { i, j }, e.GetSurface(j)));
                }
            return list;
        }

        private static List<TopoErrorInfo> Check(GeoAnySurface surface, double tolerance)
        {
            List<TopoErrorInfo> errors = new List<TopoErrorInfo>();
            Dots3D p = surface.GetPoints();
            uint[] t = surface.GetTriangles();
            int[] same = SamePoints(p, tolerance);
            bool[] used = new bool[p.Count];
            foreach (uint i in t)
                if (i < used.Length)
                    used[i] = true;
            for (int i = 0; i < p.Count; i++)
            {
                if (same[i] != i)
                    errors.Add(new TopoErrorInfo { type = TopoErrorType.RepeatedPoint, pID = i });
                else if (!used[i])
                    errors.Add(new TopoErrorInfo { type = TopoErrorType.UselessPoint, pID = i });
            }
            HashSet<string> seen = new HashSet<string>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                int a = same[t[i]], b = same[t[i + 1]], c = same[t[i + 2]];
                if (a == b || b == c || a == c || Area(p.GetItem(a), p.GetItem(b), p.GetItem(c)) <= tolerance * tolerance)
                    errors.Add(new TopoErrorInfo { type = TopoErrorType.Degenerative, tID = i / 3 });
                else
                {
                    int[] k = { a, b, c };
                    Array.Sort(k);
                    if (!seen.Add(k[0] + "," + k[1] + "," + k[2]))
                        errors.Add(new TopoErrorInfo { type = TopoErrorType.RepeatedTriangle, tID = i / 3 });
                }
            }
            uint[] merged = new uint[t.Length];
            for (int i = 0; i < t.Length; i++)
                merged[i] = (uint)same[t[i]];
            foreach (KeyValuePair<long, int> edge in EdgeUse(merged, false))
                if (edge.Value > 2)
                    errors.Add(new TopoErrorInfo { type = TopoErrorType.TriangleSidesRefMore, segID = new[] { (int)(edge.Key >> 32), (int)(edge.Key & 0xffffffff) } });
            GeoLines bounds = new GeoLines();
            byte lacked;
            GeoAnySurface m = new GeoAnySurface();
            m.Set(p, merged, null, null, null, 0, null);
            if (GetSurfaceBound(m, bounds, out lacked) > 1)
                errors.Add(new TopoErrorInfo { type = TopoErrorType.MuitiOutline });
            return errors;
        }

        private static void Repair(GeoAnySurface surface, double tolerance, Dictionary<TopoErrorType, int> removed)
        {
            Dots3D p = surface.GetPoints();
            uint[] t = surface.GetTriangles();
            int[] same = SamePoints(p, tolerance);
            List<int> keepPoints = new List<int>();
            Dictionary<int, uint> newIndex = new Dictionary<int, uint>();
            List<uint> triangles = new List<uint>();
            HashSet<string> seen = new HashSet<string>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                int a = same[t[i]], b = same[t[i + 1]], c = same[t[i + 2]];
                if (a == b || b == c || a == c || Area(p.GetItem(a), p.GetItem(b), p.GetItem(c)) <= tolerance * tolerance)
                {
                    Count(removed, TopoErrorType.Degenerative);
                    continue;
                }
                int[] k = { a, b, c };
                Array.Sort(k);
                if (!seen.Add(k[0] + "," + k[1] + "," + k[2]))
                {
                    Count(removed, TopoErrorType.RepeatedTriangle);
                    continue;
                }
                foreach (int v in new[] { a, b, c })
                {
                    if (!newIndex.ContainsKey(v))
                    {
                        newIndex[v] = (uint)keepPoints.Count;
                        keepPoints.Add(v);
                    }
                    triangles.Add(newIndex[v]);
                }
            }
            int dropped = p.Count - keepPoints.Count;
            if (dropped == 0 && triangles.Count == t.Length)
                return;
            for (int i = 0; i < p.Count; i++)
                if (same[i] != i)
                    Count(removed, TopoErrorType.RepeatedPoint);
                else if (!newIndex.ContainsKey(i))
                    Count(removed, TopoErrorType.UselessPoint);
            Dots3D dots = new Dots3D();
            foreach (int i in keepPoints)
                dots.Append(p.GetItem(i));
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
        }

        private static void Count(Dictionary<TopoErrorType, int> removed, TopoErrorType type)
        {
            removed[type] = (removed.ContainsKey(type) ? removed[type] : 0) + 1;
        }

        // For each point, the first point closer than the tolerance (itself when none is).
        private static int[] SamePoints(Dots3D p, double tolerance)
        {
            int[] same = new int[p.Count];
            for (int i = 0; i < p.Count; i++)
            {
                same[i] = i;
                for (int j = 0; j < i; j++)
                {
                    Dot3D a = p.GetItem(i), b = p.GetItem(j);
                    if (same[j] == j && Math.Abs(a.X - b.X) <= tolerance && Math.Abs(a.Y - b.Y) <= tolerance && Math.Abs(a.Z - b.Z) <= tolerance)
                    {
                        same[i] = j;
                        break;
                    }
                }
            }
            return same;
        }

        // How many triangles use each edge (directed from the triangle's order when asked, else either way).
        private static Dictionary<long, int> EdgeUse(uint[] t, bool directed)
        {
            Dictionary<long, int> use = new Dictionary<long, int>();
            Dictionary<long, long> back = new Dictionary<long, long>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                for (int e = 0; e < 3; e++)
                {
                    long a = t[i + e], b = t[i + (e + 1) % 3];
                    long key = directed ? (a << 32) | b : (Math.Min(a, b) << 32) | Math.Max(a, b);
                    long undirected = (Math.Min(a, b) << 32) | Math.Max(a, b);
                    use[key] = (use.ContainsKey(key) ? use[key] : 0) + 1;
                    back[undirected] = (back.ContainsKey(undirected) ? back[undirected] : 0) + 1;
                }
            if (directed)
                foreach (long key in new List<long>(use.Keys))
                {
                    long a = key >> 32, b = key & 0xffffffff;
                    use[key] = (int)back[(Math.Min(a, b) << 32) | Math.Max(a, b)];
                }
            return use;
        }

        private static double Area(Dot3D a, Dot3D b, Dot3D c)
        {
            double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z, vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
            double x = uy * vz - uz * vy, y = uz * vx - ux * vz, z = ux * vy - uy * vx;
            return Math.Sqrt(x * x + y * y + z * z) / 2;
        }
    }
}
