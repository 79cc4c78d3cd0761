// Stand-in for the GIS SDK's mesh filtering: applies a change to every surface of a 3D geometry, or to every feature of a
// class into another class (used by the smoothing, subdivision and simplification stand-ins).
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.Filter
{
    internal static class MeshWork
    {
        // A copy of the geometry with each surface's points and triangles changed by the work; null when it is not 3D.
        internal static IGeometry3D Apply(IGeometry3D geometry, Func<Dots3D, uint[], KeyValuePair<Dots3D, uint[]>> work)
        {
            IGeometry3D copy = geometry != null ? geometry.Clone() as IGeometry3D : null;
            if (copy == null)
                return null;
            foreach (GeoAnySurface s in Surfaces(copy))
            {
                KeyValuePair<Dots3D, uint[]> result = work(s.GetPoints().Clone(), s.GetTriangles());
                s.Set(result.Key, result.Value, null, null, null, 0, null);
            }
            return copy;
        }

        // Writes the changed copy of every 3D feature of the source into the destination (attributes and look kept); returns
        // how many it wrote, 0 when none.
        internal static int Apply(SFeatureCls src, SFeatureCls dst, Func<IGeometry3D, IGeometry3D> work)
        {
            if (src == null || dst == null || src.core.Data == null)
                return 0;
            int n = 0;
            foreach (long id in new List<long>(src.core.Data.Rows.Keys))
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                if (src.Get(id, out geometry, out att, out info) && geometry is IGeometry3D)
                {
                    IGeometry3D result = work(geometry as IGeometry3D);
                    if (result != null && dst.Append(result, att, info) > 0)
                        n++;
                }
            }
            return n;
        }

        internal static List<GeoAnySurface> Surfaces(IGeometry3D geometry)
        {
            List<GeoAnySurface> list = new List<GeoAnySurface>();
            if (geometry is GeoAnySurface) list.Add(geometry as GeoAnySurface);
            else if (geometry is GeoAnyEntity) for (int i = 0; i < (geometry as GeoAnyEntity).GetSurfaceNum(); i++) list.Add((geometry as GeoAnyEntity).GetSurface(i));
            else if (geometry is GeoMultiSurface) for (int i = 0; i < (geometry as GeoMultiSurface).GetNum(); i++) list.Add((geometry as GeoMultiSurface).Get(i));
            else if (geometry is GeoMultiEntity) for (int i = 0; i < (geometry as GeoMultiEntity).GetNum(); i++) list.AddRange(Surfaces((geometry as GeoMultiEntity).Get(i)));
            return list;
        }

        // Each point's neighbours along the triangles' edges, and whether it lies on the outline (an edge of one triangle).
        internal static List<HashSet<int>> Neighbours(int count, uint[] t, out bool[] boundary)
        {
            List<HashSet<int>> n = new List<HashSet<int>>();
            for (int i = 0; i < count; i++)
                n.Add(new HashSet<int>());
            Dictionary<long, int> use = new Dictionary<long, int>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                for (int e = 0; e < 3; e++)
                {
                    int a = (int)t[i + e], b = (int)t[i + (e + 1) % 3];
                    n[a].Add(b);
                    n[b].Add(a);
                    long key = ((long)Math.Min(a, b) << 32) | (uint)Math.Max(a, b);
                    use[key] = (use.ContainsKey(key) ? use[key] : 0) + 1;
                }
            boundary = new bool[count];
            foreach (KeyValuePair<long, int> kv in use)
                if (kv.Value == 1)
                {
                    boundary[(int)(kv.Key >> 32)] = true;
                    boundary[(int)(kv.Key & 0xffffffff)] = true;
                }
            return n;
        }

        // One Laplacian step: each point moves by the factor towards the mean of its neighbours (outline points only when
        // asked; only in Z when asked).
        internal static Dots3D Laplace(Dots3D p, uint[] t, double factor, bool moveBoundary, bool zOnly)
        {
            bool[] boundary;
            List<HashSet<int>> n = Neighbours(p.Count, t, out boundary);
            Dots3D result = new Dots3D();
            for (int i = 0; i < p.Count; i++)
            {
                Dot3D d = p.GetItem(i);
                if (n[i].Count == 0 || (boundary[i] && !moveBoundary))
                {
                    result.Append(d.Clone());
                    continue;
                }
                double x = 0, y = 0, z = 0;
                foreach (int j in n[i])
                {
                    x += p.GetItem(j).X;
                    y += p.GetItem(j).Y;
                    z += p.GetItem(j).Z;
                }
                x /= n[i].Count; y /= n[i].Count; z /= n[i].Count;
                result.Append(zOnly ? new Dot3D(d.X, d.Y, d.Z + factor * (z - d.Z)) : new Dot3D(d.X + factor * (x - d.X), d.Y + factor * (y - d.Y), d.Z + factor * (z - d.Z)));
            }
            return result;
        }
    }
}
