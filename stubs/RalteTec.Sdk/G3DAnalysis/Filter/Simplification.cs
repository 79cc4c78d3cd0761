// Stand-in for the GIS SDK's surface simplification: collapses the shortest edges until the surface keeps the given share of
// its triangles, for one geometry or every feature of a class.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DAnalysis.Filter
{
    public class Simplification
    {
        public delegate void ProHandler(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg);

        public event ProHandler Progress;

        /// <summary>Simplifies the geometry to keep the rate (0 to 1) of its triangles. Returns 1, or -1 for a rate out of range.</summary>
        public int Simplify(IGeometry3D src, out IGeometry3D dest, double rate)
        {
            dest = null;
            if (rate <= 0 || rate > 1)
                return -1;
            dest = MeshWork.Apply(src, (p, t) => Collapse(p, t, rate));
            return dest != null ? 1 : 0;
        }

        /// <summary>Simplifies every 3D feature into the destination. Returns the number written, -1 for a rate out of range,
        /// -2 when cancelled.</summary>
        public int Simplify(SFeatureCls src, SFeatureCls dest, double rate)
        {
            if (rate <= 0 || rate > 1)
                return -1;
            if (src == null || dest == null || src.core.Data == null)
                return 0;
            List<long> ids = new List<long>(src.core.Data.Rows.Keys);
            int n = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                IGeometry geometry;
                Record att;
                GeomInfo info;
                IGeometry3D result;
                if (src.Get(ids[i], out geometry, out att, out info) && Simplify(geometry as IGeometry3D, out result, rate) > 0 && dest.Append(result, att, info) > 0)
                    n++;
                bool cancel = false;
                Progress?.Invoke(src, (int)ids[i], (i + 1) / (double)ids.Count, ref cancel, "");
                if (cancel)
                    return -2;
            }
            return n;
        }

        private static KeyValuePair<Dots3D, uint[]> Collapse(Dots3D p, uint[] t, double rate)
        {
            List<Dot3D> points = new List<Dot3D>();
            for (int i = 0; i < p.Count; i++)
                points.Add(p.GetItem(i).Clone());
            List<int[]> triangles = new List<int[]>();
            for (int i = 0; i + 2 < t.Length; i += 3)
                triangles.Add(new[] { (int)t[i], (int)t[i + 1], (int)t[i + 2] });
            int target = Math.Max(1, (int)Math.Ceiling(triangles.Count * rate));
            while (triangles.Count > target)
            {
                int ba = -1, bb = -1;
                double best = double.MaxValue;
                foreach (int[] tri in triangles)
                    for (int e = 0; e < 3; e++)
                    {
                        Dot3D a = points[tri[e]], b = points[tri[(e + 1) % 3]];
                        double d = (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z);
                        if (d < best)
                        {
                            best = d;
                            ba = tri[e];
                            bb = tri[(e + 1) % 3];
                        }
                    }
                if (ba < 0)
                    break;
                Dot3D pa = points[ba], pb = points[bb];
                points[ba] = new Dot3D((pa.X + pb.X) / 2, (pa.Y + pb.Y) / 2, (pa.Z + pb.Z) / 2);
                List<int[]> kept = new List<int[]>();
                foreach (int[] tri in triangles)
                {
                    int[] n = Array.ConvertAll(tri, v => v == bb ? ba : v);
                    if (n[0] != n[1] && n[1] != n[2] && n[0] != n[2])
                        kept.Add(n);
                }
                if (kept.Count == triangles.Count)
                    break;
                triangles = kept;
            }
            Dictionary<int, uint> index = new Dictionary<int, uint>();
            Dots3D dots = new Dots3D();
            List<uint> result = new List<uint>();
            foreach (int[] tri in triangles)
                foreach (int v in tri)
                {
                    uint k;
                    if (!index.TryGetValue(v, out k))
                    {
                        k = (uint)dots.Count;
                        index[v] = k;
                        dots.Append(points[v]);
                    }
                    result.Add(k);
                }
            return new KeyValuePair<Dots3D, uint[]>(dots, result.ToArray());
        }
    }
}
