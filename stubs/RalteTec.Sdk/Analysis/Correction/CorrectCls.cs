// Stand-in for the GIS SDK's vector correction: a transformation fitted by least squares to control points
// (practice -> theory; affine, plus the second-order terms when there are enough points for them), or given by
// formulas ("E=...", "N=...", "A=..." over x, y and z: numbers, + - * / ^, brackets, sin cos tan sqrt abs), applied to
// every point of a class's features, in place or into another class. The features' points are plane ones: E and N
// are computed with z = 0, and the height formula has no height to write.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Analysis.Correction
{
    public class CorrectCls
    {
        private double[] cx, cy;
        private Func<double, double, double, double> east, north;

        /// <summary>A correction given by formulas (E=, N=, A=, in that order); Handle is zero when one of them cannot be read.</summary>
        public CorrectCls(string arg1, object arg2, string arg3, object arg4, string arg5, object arg6)
        {
            Func<double, double, double, double> e = Formula.Read(arg1, "E"), n = Formula.Read(arg3, "N"), a = Formula.Read(arg5, "A");
            if (e == null || n == null || a == null)
                return;
            east = e;
            north = n;
            Handle = new IntPtr(1);
        }

        /// <summary>A formula "name=expression" over x, y and z, read into a function; null when it is not one.</summary>
        private class Formula
        {
            private readonly string text;
            private int at;

            private Formula(string text)
            {
                this.text = text;
            }

            public static Func<double, double, double, double> Read(string formula, string name)
            {
                string[] sides = (formula ?? "").Replace(" ", "").Split('=');
                if (sides.Length != 2 || !string.Equals(sides[0], name, StringComparison.OrdinalIgnoreCase) || sides[1].Length == 0)
                    return null;
                var reader = new Formula(sides[1].ToLowerInvariant());
                Func<double, double, double, double> f = reader.Sum();
                return f != null && reader.at == reader.text.Length ? f : null;
            }

            private bool Take(char c)
            {
                if (at < text.Length && text[at] == c)
                {
                    at++;
                    return true;
                }
                return false;
            }

            private Func<double, double, double, double> Sum()
            {
                Func<double, double, double, double> left = Product();
                while (left != null)
                {
                    Func<double, double, double, double> l = left, r;
                    if (Take('+'))
                        left = (r = Product()) == null ? null : (x, y, z) => l(x, y, z) + r(x, y, z);
                    else if (Take('-'))
                        left = (r = Product()) == null ? null : (x, y, z) => l(x, y, z) - r(x, y, z);
                    else
                        break;
                }
                return left;
            }

            private Func<double, double, double, double> Product()
            {
                Func<double, double, double, double> left = Power();
                while (left != null)
                {
                    Func<double, double, double, double> l = left, r;
                    if (Take('*'))
                        left = (r = Power()) == null ? null : (x, y, z) => l(x, y, z) * r(x, y, z);
                    else if (Take('/'))
                        left = (r = Power()) == null ? null : (x, y, z) => l(x, y, z) / r(x, y, z);
                    else
                        break;
                }
                return left;
            }

            private Func<double, double, double, double> Power()
            {
                Func<double, double, double, double> b = Unary(), p;
                if (b == null || !Take('^'))
                    return b;
                return (p = Power()) == null ? null : (x, y, z) => Math.Pow(b(x, y, z), p(x, y, z));
            }

            private Func<double, double, double, double> Unary()
            {
                if (Take('+'))
                    return Unary();
                if (Take('-'))
                {
                    Func<double, double, double, double> u = Unary();
                    return u == null ? null : (x, y, z) => -u(x, y, z);
                }
                return Atom();
            }

            private static readonly Dictionary<string, Func<double, double>> Functions = new Dictionary<string, Func<double, double>>
            {
                { "sin", Math.Sin }, { "cos", Math.Cos }, { "tan", Math.Tan }, { "sqrt", Math.Sqrt }, { "abs", Math.Abs }
            };

            private Func<double, double, double, double> Atom()
            {
                if (Take('('))
                {
                    Func<double, double, double, double> inner = Sum();
                    return inner != null && Take(')') ? inner : null;
                }
                int start = at;
                if (at < text.Length && (char.IsDigit(text[at]) || text[at] == '.'))
                {
                    while (at < text.Length && (char.IsDigit(text[at]) || text[at] == '.'))
                        at++;
                    // An exponent: e, a sign maybe, digits.
                    if (at + 1 < text.Length && text[at] == 'e' && (char.IsDigit(text[at + 1]) || "+-".IndexOf(text[at + 1]) >= 0))
                    {
                        at += 2;
                        while (at < text.Length && char.IsDigit(text[at]))
                            at++;
                    }
                    double value;
                    if (!double.TryParse(text.Substring(start, at - start), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                        return null;
                    return (x, y, z) => value;
                }
                while (at < text.Length && char.IsLetter(text[at]))
                    at++;
                string word = text.Substring(start, at - start);
                switch (word)
                {
                    case "x": return (x, y, z) => x;
                    case "y": return (x, y, z) => y;
                    case "z": return (x, y, z) => z;
                }
                Func<double, double> function;
                if (!Functions.TryGetValue(word, out function) || !Take('('))
                    return null;
                Func<double, double, double, double> argument = Sum();
                return argument != null && Take(')') ? (x, y, z) => function(argument(x, y, z)) : null;
            }
        }

        /// <summary>Fits the transformation to the control points; Handle is zero when too few of them are given.</summary>
        public CorrectCls(RalteTec.GeoObjects.Geometry.Tic[] arg1, CorrectWay correctWay)
        {
            var tics = new List<Tic>();
            foreach (Tic t in arg1 ?? new Tic[0])
            {
                if (t != null && t.PracticeDot != null && t.TheoryDot != null)
                    tics.Add(t);
            }
            int terms = tics.Count >= 6 && (int)correctWay > 0 ? 6 : 3;
            if (tics.Count < 3)
                return;
            cx = Fit(tics, terms, t => t.TheoryDot.X);
            cy = Fit(tics, terms, t => t.TheoryDot.Y);
            if (cx != null && cy != null)
                Handle = new IntPtr(1);
        }

        private static double[] Terms(double x, double y, int n)
        {
            return n == 3 ? new[] { 1, x, y } : new[] { 1, x, y, x * x, x * y, y * y };
        }

        /// <summary>Least squares (normal equations, Gauss elimination); null when they are singular.</summary>
        private static double[] Fit(List<Tic> tics, int n, Func<Tic, double> target)
        {
            var a = new double[n, n + 1];
            foreach (Tic t in tics)
            {
                double[] row = Terms(t.PracticeDot.X, t.PracticeDot.Y, n);
                double v = target(t);
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                        a[i, j] += row[i] * row[j];
                    a[i, n] += row[i] * v;
                }
            }
            for (int c = 0; c < n; c++)
            {
                int pivot = c;
                for (int r = c + 1; r < n; r++)
                    if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c]))
                        pivot = r;
                if (Math.Abs(a[pivot, c]) < 1e-12)
                    return null;
                for (int j = 0; j <= n; j++)
                {
                    double tmp = a[c, j];
                    a[c, j] = a[pivot, j];
                    a[pivot, j] = tmp;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == c)
                        continue;
                    double f = a[r, c] / a[c, c];
                    for (int j = c; j <= n; j++)
                        a[r, j] -= f * a[c, j];
                }
            }
            var result = new double[n];
            for (int i = 0; i < n; i++)
                result[i] = a[i, n] / a[i, i];
            return result;
        }

        private Dot Apply(Dot d)
        {
            if (east != null)
                return new Dot(east(d.X, d.Y, 0), north(d.X, d.Y, 0));
            double[] row = Terms(d.X, d.Y, cx.Length);
            double x = 0, y = 0;
            for (int i = 0; i < row.Length; i++)
            {
                x += cx[i] * row[i];
                y += cy[i] * row[i];
            }
            return new Dot(x, y);
        }

        /// <summary>Corrects the features of the source into the target (the source itself when the target is null).</summary>
        private bool Correct(IVectorCls source, IVectorCls target)
        {
            if (Handle == IntPtr.Zero || source == null)
                return false;
            var ids = new List<long>();
            RecordSet set = source.Select((QueryDef)null);
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                ids.Add(set.CurrentID);
            foreach (long id in ids)
            {
                IGeometry geometry;
                RalteTec.GeoObjects.Att.Record att;
                RalteTec.GeoObjects.Info.GeomInfo info;
                if (!source.Get(id, out geometry, out att, out info))
                    continue;
                IGeometry corrected = FeatureEdits.Map(geometry, Apply);
                if (target == null)
                    source.Update(id, corrected, att, info);
                else if (target is SFeatureCls)
                    ((SFeatureCls)target).Append(corrected, att, info);
                else if (target is AnnotationCls)
                    ((AnnotationCls)target).Append(corrected, att, info);
            }
            return true;
        }

        public bool CorrectAnnotationCls(RalteTec.GeoDataBase.AnnotationCls annotationCls)
        {
            return Correct(annotationCls, null);
        }
        public bool CorrectAnnotationCls(RalteTec.GeoDataBase.AnnotationCls annotationCls, RalteTec.GeoDataBase.AnnotationCls annotationCls2)
        {
            return Correct(annotationCls, annotationCls2);
        }
        public bool CorrectSFeatureCls(RalteTec.GeoDataBase.SFeatureCls sFeatureCls)
        {
            return Correct(sFeatureCls, null);
        }
        public bool CorrectSFeatureCls(RalteTec.GeoDataBase.SFeatureCls sFeatureCls, RalteTec.GeoDataBase.SFeatureCls sFeatureCls2)
        {
            return Correct(sFeatureCls, sFeatureCls2);
        }

        /// <summary>The points of the class as control points (their practice positions); the number of them.</summary>
        public static int GetPracticeCtrlPntFrmSFCls(RalteTec.GeoDataBase.SFeatureCls sfCls, out RalteTec.GeoObjects.Geometry.Tic[] tics)
        {
            var list = new List<Tic>();
            RecordSet set = sfCls == null ? null : sfCls.Select((QueryDef)null);
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                foreach (Dot d in FeatureEdits.Points(set.Geometry))
                    list.Add(new Tic { PracticeDot = d });
            }
            tics = list.ToArray();
            return tics.Length;
        }

        /// <summary>
        /// Gives each control point the nearest point of the class within the match distance as its theory position;
        /// indexs lists the control points matched, and their number is returned.
        /// </summary>
        public static int GetTheoryPntCtrlPntFrmSFCls(double matchScope, RalteTec.GeoObjects.Geometry.Tic[] tics, RalteTec.GeoDataBase.SFeatureCls sfCls, int arg4, object arg5, ref int[] indexs)
        {
            var points = new List<Dot>();
            RecordSet set = sfCls == null ? null : sfCls.Select((QueryDef)null);
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                points.AddRange(FeatureEdits.Points(set.Geometry));
            var matched = new List<int>();
            for (int i = 0; tics != null && i < tics.Length; i++)
            {
                Dot p = tics[i] == null ? null : tics[i].PracticeDot;
                Dot best = null;
                double bestDistance = matchScope;
                foreach (Dot d in points)
                {
                    double dist = p == null ? double.MaxValue : Math.Sqrt((d.X - p.X) * (d.X - p.X) + (d.Y - p.Y) * (d.Y - p.Y));
                    if (dist <= bestDistance)
                    {
                        bestDistance = dist;
                        best = d;
                    }
                }
                if (best != null)
                {
                    tics[i].TheoryDot = best;
                    matched.Add(i);
                }
            }
            indexs = matched.ToArray();
            return indexs.Length;
        }

        public System.IntPtr Handle { get; set; }
    }
}
