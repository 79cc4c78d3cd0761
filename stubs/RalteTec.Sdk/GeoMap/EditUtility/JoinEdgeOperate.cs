// Stand-in for the GIS SDK's join edge operate.
namespace RalteTec.GeoMap.EditUtility
{
    /// <summary>Edge matching of two neighbouring sheets along their join line: line ends of the left class near the join line
    /// paired with right-class line ends near them, then brought together.</summary>
    public class JoinEdgeOperate
    {
        /// <summary>The pairs of a left line and a right line whose ends lie within tol of the join line and of each other (and,
        /// when field is given, have the same value in it); false when there are none.</summary>
        public bool CheckJoinEdge(RalteTec.GeoDataBase.SFeatureCls leftCls, object arg2, RalteTec.GeoDataBase.SFeatureCls rightCls, object arg4, RalteTec.GeoObjects.Geometry.GeoVarLine line, string field, double tol, out JoinEdgeInfo[] infos)
        {
            var found = new System.Collections.Generic.List<JoinEdgeInfo>();
            infos = found.ToArray();
            if (leftCls == null || rightCls == null || line == null)
                return false;
            System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot> edge = RalteTec.GeoObjects.Geometry.PlaneGeometry.Points(line);
            var rights = Ends(rightCls, edge, tol);
            foreach (var left in Ends(leftCls, edge, tol))
            {
                foreach (var right in rights)
                {
                    double d = Dist(left.Value, right.Value);
                    if (d > 2 * tol)
                        continue;
                    if (!string.IsNullOrEmpty(field))
                    {
                        RalteTec.GeoObjects.Att.Record la = leftCls.GetAtt(left.Key), ra = rightCls.GetAtt(right.Key);
                        if (la == null || ra == null || !Equals(System.Convert.ToString(la.get_FldVal(field)), System.Convert.ToString(ra.get_FldVal(field))))
                            continue;
                    }
                    found.Add(new JoinEdgeInfo { LeftLin = leftCls, LeftOID = left.Key, RightLin = rightCls, RightOID = right.Key, NearDot = left.Value, Description = "Distance " + d.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture) });
                }
            }
            infos = found.ToArray();
            return infos.Length > 0;
        }

        /// <summary>Brings the paired ends together (both to their middle); true when any pair was joined.</summary>
        public bool JoinEdge(JoinEdgeInfo[] infos, double tol)
        {
            bool joined = false;
            foreach (JoinEdgeInfo info in infos ?? new JoinEdgeInfo[0])
            {
                var left = info != null && info.LeftLin != null ? info.LeftLin.GetGeometry(info.LeftOID) as RalteTec.GeoObjects.Geometry.GeoVarLine : null;
                var right = info != null && info.RightLin != null ? info.RightLin.GetGeometry(info.RightOID) as RalteTec.GeoObjects.Geometry.GeoVarLine : null;
                if (left == null || right == null || left.Count < 2 || right.Count < 2 || info.NearDot == null)
                    continue;
                int li = NearEnd(left, info.NearDot), ri = NearEnd(right, info.NearDot);
                RalteTec.GeoObjects.Geometry.Dot a = left.Get2D(li), b = right.Get2D(ri);
                var middle = new RalteTec.GeoObjects.Geometry.Dot((a.X + b.X) / 2, (a.Y + b.Y) / 2);
                left.Update(li, middle);
                right.Update(ri, middle);
                joined |= info.LeftLin.Update(info.LeftOID, left) & info.RightLin.Update(info.RightOID, right);
            }
            return joined;
        }

        /// <summary>The line ends of the class that lie within tol of the join line, with their feature ids.</summary>
        private static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, RalteTec.GeoObjects.Geometry.Dot>> Ends(RalteTec.GeoDataBase.SFeatureCls cls, System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot> edge, double tol)
        {
            var ends = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<long, RalteTec.GeoObjects.Geometry.Dot>>();
            RalteTec.GeoDataBase.RecordSet set = cls.SelectAllFeature();
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                var g = set.Geometry as RalteTec.GeoObjects.Geometry.GeoVarLine;
                if (g == null || g.Count < 2)
                    continue;
                foreach (RalteTec.GeoObjects.Geometry.Dot end in new[] { g.Get2D(0), g.Get2D(g.Count - 1) })
                {
                    if (EdgeDist(edge, end) <= tol)
                        ends.Add(new System.Collections.Generic.KeyValuePair<long, RalteTec.GeoObjects.Geometry.Dot>(set.CurrentID, end));
                }
            }
            return ends;
        }

        private static int NearEnd(RalteTec.GeoObjects.Geometry.GeoVarLine line, RalteTec.GeoObjects.Geometry.Dot at)
        {
            return Dist(line.Get2D(0), at) <= Dist(line.Get2D(line.Count - 1), at) ? 0 : line.Count - 1;
        }

        private static double EdgeDist(System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dot> edge, RalteTec.GeoObjects.Geometry.Dot p)
        {
            double best = double.MaxValue;
            for (int i = 1; i < edge.Count; i++)
            {
                RalteTec.GeoObjects.Geometry.Dot a = edge[i - 1], b = edge[i];
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                double t = len2 > 0 ? System.Math.Max(0, System.Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2)) : 0;
                best = System.Math.Min(best, Dist(p, new RalteTec.GeoObjects.Geometry.Dot(a.X + t * dx, a.Y + t * dy)));
            }
            return best;
        }

        private static double Dist(RalteTec.GeoObjects.Geometry.Dot a, RalteTec.GeoObjects.Geometry.Dot b)
        {
            return System.Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }
    }
}
