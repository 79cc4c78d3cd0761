// Stand-in for the GIS SDK's surface subdivision: each triangle split into four at its edges' midpoints (edges shorter than the
// threshold are left as they are), with the new points smoothed for the Loop-like schemes, for one geometry or a whole class.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.G3DAnalysis.Filter
{
    public static class Subdivision
    {
        public static int ButterflySubdivision(IGeometry3D src, ref IGeometry3D dest, double threshold, int iterations, bool boundary)
        {
            return Run(src, ref dest, threshold, iterations, 0.125, boundary);
        }

        public static int CCSubdivision(IGeometry3D src, ref IGeometry3D dest)
        {
            return Run(src, ref dest, 0, 1, 0, false);
        }

        public static int LoopSubdivision(IGeometry3D src, ref IGeometry3D dest, double weight, double threshold, int iterations, bool boundary)
        {
            return Run(src, ref dest, threshold, iterations, weight, boundary);
        }

        public static int MidPointSubdivision(IGeometry3D src, ref IGeometry3D dest, double threshold, int iterations, bool boundary)
        {
            return Run(src, ref dest, threshold, iterations, 0, boundary);
        }

        public static int S3LoopSubdivision(IGeometry3D src, ref IGeometry3D dest, double weight, double threshold, int iterations, bool boundary)
        {
            return Run(src, ref dest, threshold, iterations, weight, boundary);
        }

        public static int ButterflySubdivision(SFeatureCls src, SFeatureCls dest, double threshold, int iterations, bool boundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return ButterflySubdivision(g, ref r, threshold, iterations, boundary) > 0 ? r : null; });
        }

        public static int CCSubdivision(SFeatureCls src, SFeatureCls dest)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return CCSubdivision(g, ref r) > 0 ? r : null; });
        }

        public static int LoopSubdivision(SFeatureCls src, SFeatureCls dest, double weight, double threshold, int iterations, bool boundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return LoopSubdivision(g, ref r, weight, threshold, iterations, boundary) > 0 ? r : null; });
        }

        public static int MidPointSubdivision(SFeatureCls src, SFeatureCls dest, double threshold, int iterations, bool boundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return MidPointSubdivision(g, ref r, threshold, iterations, boundary) > 0 ? r : null; });
        }

        public static int S3LoopSubdivision(SFeatureCls src, SFeatureCls dest, double weight, double threshold, int iterations, bool boundary)
        {
            return MeshWork.Apply(src, dest, g => { IGeometry3D r = null; return S3LoopSubdivision(g, ref r, weight, threshold, iterations, boundary) > 0 ? r : null; });
        }

        private static int Run(IGeometry3D src, ref IGeometry3D dest, double threshold, int iterations, double smoothing, bool boundary)
        {
            dest = MeshWork.Apply(src, (p, t) =>
            {
                for (int i = 0; i < Math.Max(1, iterations); i++)
                {
                    KeyValuePair<Dots3D, uint[]> split = Split(p, t, threshold);
                    p = smoothing > 0 ? MeshWork.Laplace(split.Key, split.Value, smoothing, boundary, false) : split.Key;
                    t = split.Value;
                }
                return new KeyValuePair<Dots3D, uint[]>(p, t);
            });
            return dest != null ? 1 : 0;
        }

        // Each edge longer than the threshold gets a midpoint; each triangle is split by the midpoints of its edges.
        private static KeyValuePair<Dots3D, uint[]> Split(Dots3D p, uint[] t, double threshold)
        {
            Dots3D dots = p.Clone();
            Dictionary<long, uint> mid = new Dictionary<long, uint>();
            Func<uint, uint, int> midOf = (a, b) =>
            {
                Dot3D da = p.GetItem((int)a), db = p.GetItem((int)b);
                double len = Math.Sqrt(Math.Pow(da.X - db.X, 2) + Math.Pow(da.Y - db.Y, 2) + Math.Pow(da.Z - db.Z, 2));
                if (len <= threshold)
                    return -1;
                long key = ((long)Math.Min(a, b) << 32) | Math.Max(a, b);
                uint m;
                if (!mid.TryGetValue(key, out m))
                {
                    m = (uint)dots.Count;
                    dots.Append(new Dot3D((da.X + db.X) / 2, (da.Y + db.Y) / 2, (da.Z + db.Z) / 2));
                    mid[key] = m;
                }
                return (int)m;
            };
            List<uint> result = new List<uint>();
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                uint a = t[i], b = t[i + 1], c = t[i + 2];
                int ab = midOf(a, b), bc = midOf(b, c), ca = midOf(c, a);
                if (ab < 0 || bc < 0 || ca < 0)
                {
                    result.AddRange(new[] { a, b, c });
                    continue;
                }
                result.AddRange(new[] { a, (uint)ab, (uint)ca, (uint)ab, b, (uint)bc, (uint)ca, (uint)bc, c, (uint)ab, (uint)bc, (uint)ca });
            }
            return new KeyValuePair<Dots3D, uint[]>(dots, result.ToArray());
        }
    }
}
