// Stand-in for the native engine's check of crossing 2D sections: where the plan traces of two sections cross, the
// strata each section shows on the vertical there are compared (boundaries, thicknesses, attributes); each mismatch
// is written to the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;

namespace NativeEngine
{
    internal static class SectionCheck
    {
        /// <summary>A section: its plan trace through the borehole tracks, with the section x of each trace vertex.</summary>
        private sealed class Sect
        {
            public string Name;
            public List<double[]> Ties = new List<double[]>();   // section x, plan x, plan y
            public SFeatureCls Regions;
        }

        /// <summary>A stratum on a vertical: its top and bottom elevation and its record.</summary>
        private sealed class Layer
        {
            public double Top, Bottom;
            public Record Att;
        }

        /// <summary>
        /// sections: per section its name, the URL of its borehole tracks (lines whose records give the collar's plan
        /// position, 横坐标 and 纵坐标) and the URL of its stratum regions. The number of crossings checked.
        /// </summary>
        public static int Check(List<string[]> sections, Fields fields, bool checkAtt, bool checkBoundary, bool checkThickness,
                                double tolerance, Action<string> log, Action<int, string> progress)
        {
            var list = new List<Sect>();
            foreach (string[] s in sections)
            {
                SFeatureCls tracks = Features.Open(s[1]), regions = Features.Open(s[2]);
                if (tracks == null || regions == null)
                {
                    log("剖面数据打开失败: " + s[0]);
                    continue;
                }
                var sect = new Sect { Name = s[0], Regions = regions };
                foreach (long id in Features.Ids(tracks))
                {
                    Record att = tracks.GetAtt(id);
                    List<double[]> p = Sections.PlanPoints(tracks.GetGeometry(id));
                    double px, py;
                    if (p.Count > 0 && att != null && Num(att.GetValue("横坐标"), out px) && Num(att.GetValue("纵坐标"), out py))
                        sect.Ties.Add(new[] { p[0][0], px, py });
                }
                sect.Ties.Sort((a, b) => a[0].CompareTo(b[0]));
                if (sect.Ties.Count < 2)
                    log("剖面无定位: " + s[0]);
                else
                    list.Add(sect);
            }
            int checkedCount = 0, pair = 0;
            for (int i = 0; i < list.Count; i++)
                for (int j = i + 1; j < list.Count; j++, pair++)
                {
                    double xa, xb;
                    if (!Cross(list[i], list[j], out xa, out xb))
                        continue;
                    checkedCount++;
                    string where = list[i].Name + " / " + list[j].Name;
                    if (progress != null)
                        progress(pair, where);
                    List<Layer> a = Strata(list[i].Regions, xa), b = Strata(list[j].Regions, xb);
                    if (checkBoundary)
                    {
                        var ea = a.SelectMany(l => new[] { l.Top, l.Bottom }).Distinct().ToList();
                        var eb = b.SelectMany(l => new[] { l.Top, l.Bottom }).Distinct().ToList();
                        foreach (double e in ea.Where(e => !eb.Any(f => Math.Abs(e - f) <= tolerance)).Concat(eb.Where(e => !ea.Any(f => Math.Abs(e - f) <= tolerance))))
                            log(where + ": 层界不一致, 高程 " + e.ToString(CultureInfo.InvariantCulture));
                    }
                    if (checkThickness || checkAtt)
                    {
                        if (a.Count != b.Count)
                            log(where + ": 层数不一致 " + a.Count + " / " + b.Count);
                        for (int k = 0; k < Math.Min(a.Count, b.Count); k++)
                        {
                            if (checkThickness && Math.Abs((a[k].Top - a[k].Bottom) - (b[k].Top - b[k].Bottom)) > tolerance)
                                log(where + ": 第" + (k + 1) + "层层厚不一致");
                            for (int f = 0; checkAtt && fields != null && f < fields.Count; f++)
                            {
                                string name = fields.GetItem(f).FieldName;
                                string va = Convert.ToString(a[k].Att != null ? a[k].Att.GetValue(name) : null, CultureInfo.InvariantCulture);
                                string vb = Convert.ToString(b[k].Att != null ? b[k].Att.GetValue(name) : null, CultureInfo.InvariantCulture);
                                if (va != vb)
                                    log(where + ": 第" + (k + 1) + "层属性" + name + "不一致 " + va + " / " + vb);
                            }
                        }
                    }
                }
            return checkedCount;
        }

        private static bool Num(object v, out double d)
        {
            d = 0;
            return v != null && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>Where the plan traces cross: the section x of the crossing on each section.</summary>
        private static bool Cross(Sect a, Sect b, out double xa, out double xb)
        {
            xa = xb = 0;
            for (int i = 0; i + 1 < a.Ties.Count; i++)
                for (int j = 0; j + 1 < b.Ties.Count; j++)
                {
                    double[] p1 = a.Ties[i], p2 = a.Ties[i + 1], q1 = b.Ties[j], q2 = b.Ties[j + 1];
                    double dx1 = p2[1] - p1[1], dy1 = p2[2] - p1[2], dx2 = q2[1] - q1[1], dy2 = q2[2] - q1[2];
                    double den = dx1 * dy2 - dy1 * dx2;
                    if (Math.Abs(den) < 1e-12)
                        continue;
                    double t = ((q1[1] - p1[1]) * dy2 - (q1[2] - p1[2]) * dx2) / den;
                    double u = ((q1[1] - p1[1]) * dy1 - (q1[2] - p1[2]) * dx1) / den;
                    if (t < 0 || t > 1 || u < 0 || u > 1)
                        continue;
                    xa = p1[0] + t * (p2[0] - p1[0]);
                    xb = q1[0] + u * (q2[0] - q1[0]);
                    return true;
                }
            return false;
        }

        /// <summary>The strata the regions show on the vertical at section x, from the top down.</summary>
        private static List<Layer> Strata(SFeatureCls regions, double x)
        {
            var layers = new List<Layer>();
            foreach (long id in Features.Ids(regions))
            {
                List<double[]> ring = Sections.PlanPoints(regions.GetGeometry(id));
                var ys = new List<double>();
                for (int k = 0; k < ring.Count; k++)
                {
                    double[] p = ring[k], q = ring[(k + 1) % ring.Count];
                    if ((p[0] <= x && q[0] > x) || (q[0] <= x && p[0] > x))
                        ys.Add(p[1] + (x - p[0]) / (q[0] - p[0]) * (q[1] - p[1]));
                }
                if (ys.Count >= 2)
                    layers.Add(new Layer { Top = ys.Max(), Bottom = ys.Min(), Att = regions.GetAtt(id) });
            }
            layers.Sort((l, m) => m.Top.CompareTo(l.Top));
            return layers;
        }
    }
}
