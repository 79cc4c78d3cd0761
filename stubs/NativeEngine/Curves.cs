// Stand-in for the native engine's curve interpolation: parametric cubic splines through 3D points.
using System;
using System.Collections.Generic;

namespace NativeEngine
{
    public static class Curves
    {
        /// <summary>
        /// A natural cubic spline through pts (parameter: chord length) sampled about every step along each
        /// segment, with at least minCount points; an axis not to interpolate runs straight between the points.
        /// Null for fewer than two points or a step that is not positive.
        /// </summary>
        public static List<double[]> Spline(IList<double[]> pts, double step, int minCount, bool ix, bool iy, bool iz)
        {
            int n = pts.Count;
            if (n < 2 || !(step > 0))
                return null;
            var t = new double[n];
            for (int i = 1; i < n; i++)
                t[i] = t[i - 1] + Math.Max(Dist(pts[i - 1], pts[i]), 1e-12);
            bool[] flags = { ix, iy, iz };
            var m = new double[3][];
            for (int c = 0; c < 3; c++)
                m[c] = flags[c] && n > 2 ? Moments(t, pts, c) : new double[n];
            int total = 0;
            var per = new int[n - 1];
            for (int i = 0; i + 1 < n; i++)
                total += per[i] = Math.Max(1, (int)Math.Ceiling((t[i + 1] - t[i]) / step));
            if (total + 1 < minCount)
                for (int i = 0; i + 1 < n; i++)
                    per[i] = Math.Max(per[i], (int)Math.Ceiling((double)(minCount - 1) * (t[i + 1] - t[i]) / t[n - 1]));
            var result = new List<double[]>();
            for (int i = 0; i + 1 < n; i++)
                for (int k = 0; k < per[i]; k++)
                {
                    double u = t[i] + (t[i + 1] - t[i]) * k / per[i];
                    var p = new double[3];
                    for (int c = 0; c < 3; c++)
                        p[c] = Evaluate(t, pts, m[c], c, i, u);
                    result.Add(p);
                }
            result.Add((double[])pts[n - 1].Clone());
            return result;
        }

        private static double Dist(double[] a, double[] b)
        {
            return Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]));
        }

        /// <summary>Second derivatives of the natural spline of coordinate c (tridiagonal solve).</summary>
        private static double[] Moments(double[] t, IList<double[]> p, int c)
        {
            int n = t.Length;
            var a = new double[n];
            var b = new double[n];
            var r = new double[n];
            var mm = new double[n];
            for (int i = 1; i + 1 < n; i++)
            {
                double h0 = t[i] - t[i - 1], h1 = t[i + 1] - t[i];
                a[i] = h0;
                b[i] = 2 * (h0 + h1);
                r[i] = 6 * ((p[i + 1][c] - p[i][c]) / h1 - (p[i][c] - p[i - 1][c]) / h0);
            }
            var cp = new double[n];
            for (int i = 1; i + 1 < n; i++)
            {
                double h1 = t[i + 1] - t[i];
                double den = b[i] - a[i] * cp[i - 1];
                cp[i] = h1 / den;
                r[i] = (r[i] - a[i] * r[i - 1]) / den;
            }
            for (int i = n - 2; i >= 1; i--)
                mm[i] = r[i] - cp[i] * mm[i + 1];
            return mm;
        }

        private static double Evaluate(double[] t, IList<double[]> p, double[] m, int c, int i, double u)
        {
            double h = t[i + 1] - t[i], a = (t[i + 1] - u) / h, b = (u - t[i]) / h;
            return a * p[i][c] + b * p[i + 1][c] + ((a * a * a - a) * m[i] + (b * b * b - b) * m[i + 1]) * h * h / 6;
        }
    }
}
