// Stand-in for the native engine's line objects (CVarLine/CAnyLine): the handle of an SDK point list or line
// (Dots, Dots3D, GeoVarLine) resolved to the managed object, its points read and written there.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace NativeEngine
{
    internal static unsafe class Lines
    {
        private sealed class BufferCache { public void* Buffer; }

        /// <summary>The points of the line behind a handle (x, y, z; z is 0 for 2D lists).</summary>
        public static List<double[]> Points(void* handle)
        {
            object o = State.Managed<object>(handle);
            var pts = new List<double[]>();
            if (o is Dots)
            {
                Dots d = (Dots)o;
                for (int i = 0; i < d.Count; i++)
                    pts.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y, 0.0 });
            }
            else if (o is Dots3D)
            {
                Dots3D d = (Dots3D)o;
                for (int i = 0; i < d.Count; i++)
                    pts.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y, d.GetItem(i).Z });
            }
            else if (o is GeoVarLine)
            {
                Dots3D d = ((GeoVarLine)o).Get3Dots();
                for (int i = 0; d != null && i < d.Count; i++)
                    pts.Add(new[] { d.GetItem(i).X, d.GetItem(i).Y, d.GetItem(i).Z });
            }
            return pts;
        }

        /// <summary>Replaces the points of the line behind a handle (a line written with heights keeps them).</summary>
        public static void SetPoints(void* handle, List<double[]> pts, bool heights = false)
        {
            object o = State.Managed<object>(handle);
            if (o is Dots)
            {
                Dots d = (Dots)o;
                d.Clear();
                foreach (double[] p in pts)
                    d.Append(p[0], p[1]);
            }
            else if (o is Dots3D)
            {
                Dots3D d = (Dots3D)o;
                d.Clear();
                foreach (double[] p in pts)
                    d.Append(new Dot3D(p[0], p[1], p[2]));
            }
            else if (o is GeoVarLine)
            {
                GeoVarLine l = (GeoVarLine)o;
                bool is3D = heights || Dimension(handle) == 3;
                l.Clear();
                foreach (double[] p in pts)
                {
                    if (is3D)
                        l.Append(new Dot3D(p[0], p[1], p[2]));
                    else
                        l.Append(new Dot(p[0], p[1]));
                }
            }
        }

        public static int Count(void* handle) { return Points(handle).Count; }

        /// <summary>2 for a 2D list or line, 3 for a 3D one, 0 for no line.</summary>
        public static int Dimension(void* handle)
        {
            object o = State.Managed<object>(handle);
            if (o is Dots)
                return 2;
            if (o is Dots3D)
                return 3;
            if (o is GeoVarLine)
                return ((GeoVarLine)o).Dimension.ToString().Contains("3") ? 3 : 2;
            return 0;
        }

        /// <summary>The points as a native buffer (D_DOT for 2D, D_3DOT for 3D); it lives until the next call for the same line.</summary>
        public static void* Buffer(void* handle)
        {
            List<double[]> pts = Points(handle);
            bool is3D = Dimension(handle) == 3;
            BufferCache cache = State.Of<BufferCache>(handle);
            Heap.Free(cache.Buffer);
            double* buf = (double*)Heap.Alloc((uint)(pts.Count * (is3D ? 24 : 16)));
            int k = 0;
            foreach (double[] p in pts)
            {
                buf[k++] = p[0];
                buf[k++] = p[1];
                if (is3D)
                    buf[k++] = p[2];
            }
            cache.Buffer = buf;
            return buf;
        }

        /// <summary>Appends count 2D points to the line (after clearing it when asked).</summary>
        public static void Append(void* handle, D_DOT* pts, int count, bool clear)
        {
            List<double[]> all = clear ? new List<double[]>() : Points(handle);
            for (int i = 0; i < count; i++)
                all.Add(new[] { pts[i].x, pts[i].y, 0.0 });
            SetPoints(handle, all);
        }

        private static double Dist2(double[] a, D_3DOT* d)
        {
            return (a[0] - d->x) * (a[0] - d->x) + (a[1] - d->y) * (a[1] - d->y) + (a[2] - d->z) * (a[2] - d->z);
        }

        private static int NearestVertex(List<double[]> pts, D_3DOT* dot)
        {
            int best = -1;
            double bd = double.MaxValue;
            for (int i = 0; i < pts.Count; i++)
            {
                double d = Dist2(pts[i], dot);
                if (d < bd)
                {
                    bd = d;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>The segment (index of its first point) whose midpoint is nearest to dot.</summary>
        private static int NearestSegment(List<double[]> pts, D_3DOT* dot)
        {
            int best = -1;
            double bd = double.MaxValue;
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                double[] m = { (pts[i][0] + pts[i + 1][0]) / 2, (pts[i][1] + pts[i + 1][1]) / 2, (pts[i][2] + pts[i + 1][2]) / 2 };
                double d = Dist2(m, dot);
                if (d < bd)
                {
                    bd = d;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>Inserts dot into the segment nearest to it; 0 for a line with fewer than two points.</summary>
        public static int InsertNearest(void* line, D_3DOT* dot)
        {
            List<double[]> pts = Points(line);
            int seg = NearestSegment(pts, dot);
            if (seg < 0 || dot == null)
                return 0;
            pts.Insert(seg + 1, new[] { dot->x, dot->y, dot->z });
            SetPoints(line, pts);
            return 1;
        }

        /// <summary>Deletes the point nearest to dot; 0 when the line would keep fewer than two points.</summary>
        public static int DeleteNearest(void* line, D_3DOT* dot)
        {
            List<double[]> pts = Points(line);
            if (pts.Count <= 2 || dot == null)
                return 0;
            pts.RemoveAt(NearestVertex(pts, dot));
            SetPoints(line, pts);
            return 1;
        }

        /// <summary>Splits the line at the point on it nearest to dot (its height taken along that segment) into out1
        /// (start..point) and out2 (point..end), so a point at an end leaves that piece the end alone; 0 when the line has
        /// fewer than two points.</summary>
        public static int Cut(void* line, D_3DOT* dot, void* out1, void* out2)
        {
            List<double[]> pts = Points(line);
            if (dot == null || pts.Count < 2)
                return 0;
            int seg = 0;
            double t = 0, bd = double.MaxValue;
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                double[] a = pts[i], b = pts[i + 1];
                double dx = b[0] - a[0], dy = b[1] - a[1], dz = b[2] - a[2], len2 = dx * dx + dy * dy + dz * dz;
                double u = len2 > 0 ? Math.Max(0, Math.Min(1, ((dot->x - a[0]) * dx + (dot->y - a[1]) * dy + (dot->z - a[2]) * dz) / len2)) : 0;
                double d = Dist2(new[] { a[0] + u * dx, a[1] + u * dy, a[2] + u * dz }, dot);
                if (d < bd)
                {
                    bd = d;
                    seg = i;
                    t = u;
                }
            }
            double[] p0 = pts[seg], p1 = pts[seg + 1];
            double[] at = { p0[0] + t * (p1[0] - p0[0]), p0[1] + t * (p1[1] - p0[1]), p0[2] + t * (p1[2] - p0[2]) };
            // The point of the cut ends the first piece and starts the second, once (a vertex there is that point).
            List<double[]> first = pts.GetRange(0, t < 1 ? seg + 1 : seg + 2), second = pts.GetRange(t > 0 ? seg + 1 : seg, pts.Count - (t > 0 ? seg + 1 : seg));
            if (t > 0 && t < 1)
            {
                first.Add(at);
                second.Insert(0, at);
            }
            SetPoints(out1, first, Dimension(line) == 3);
            SetPoints(out2, second, Dimension(line) == 3);
            return 1;
        }

        /// <summary>Joins line2 to line1 at their nearest ends (ends at the same place become one point); the result is line1.</summary>
        public static int Link(void* line1, void* line2)
        {
            List<double[]> a = Points(line1), b = Points(line2);
            if (a.Count == 0 || b.Count == 0)
                return 0;
            Func<double[], double[], double> d = (p, q) => (p[0] - q[0]) * (p[0] - q[0]) + (p[1] - q[1]) * (p[1] - q[1]) + (p[2] - q[2]) * (p[2] - q[2]);
            double ee = d(a[a.Count - 1], b[0]), eb = d(a[a.Count - 1], b[b.Count - 1]), be = d(a[0], b[0]), bb = d(a[0], b[b.Count - 1]);
            double min = Math.Min(Math.Min(ee, eb), Math.Min(be, bb));
            if (min == eb || min == be)
                b.Reverse();
            if (min <= 1e-12)
                b.RemoveAt(min == ee || min == eb ? 0 : b.Count - 1);
            if (min == be || min == bb)
            {
                b.AddRange(a);
                a = b;
            }
            else
                a.AddRange(b);
            SetPoints(line1, a);
            return 1;
        }
    }
}
