// Stand-in for the GIS SDK's topo operation: line topology checks, and label points that carry region attributes.
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.Analysis.SpatialAnalysis
{
    public class TopoOperation
    {
        /// <summary>
        /// Gives each region (of objIDs, or all) the attributes of a label point inside it; regions without one are deleted when
        /// bDelNoLabel is set. False without the classes.
        /// </summary>
        public bool CombineLabelCls(RalteTec.GeoDataBase.SFeatureCls pntCls, RalteTec.GeoDataBase.SFeatureCls regCls, bool bDelNoLabel, RalteTec.GeoObjects.Geometry.ObjectIDs objIDs)
        {
            if (pntCls == null || regCls == null)
                return false;
            var ids = new List<long>();
            if (objIDs != null && objIDs.Count > 0)
            {
                for (int i = 0; i < objIDs.Count; i++)
                    ids.Add(objIDs.GetItem(i).Int64Val);
            }
            else
                ids.AddRange(Ids(regCls));
            var points = Ids(pntCls);
            foreach (long id in ids)
            {
                var polygon = regCls.GetGeometry(id) as RalteTec.GeoObjects.Geometry.GeoPolygon;
                long label = polygon == null ? 0 : points.Find(p =>
                {
                    RalteTec.GeoObjects.Geometry.Dot d = LabelDot(pntCls.GetGeometry(p));
                    return d != null && RalteTec.GeoObjects.Geometry.PlaneGeometry.Inside(polygon, d.X, d.Y);
                });
                if (label > 0)
                {
                    // The label's values go into the region's record; fields the label has not keep the region's values.
                    RalteTec.GeoObjects.Att.Record att = regCls.GetAtt(id) ?? new RalteTec.GeoObjects.Att.Record(regCls.Fields), labelAtt = pntCls.GetAtt(label);
                    for (int i = 0; labelAtt != null && labelAtt.Fields != null && i < labelAtt.Fields.Count; i++)
                        att.set_FldVal(labelAtt.Fields.GetItem(i).FieldName, labelAtt.get_FldVal(i));
                    regCls.Update(id, polygon, att, pntCls.GetInfo(label) ?? regCls.GetInfo(id));
                }
                else if (bDelNoLabel)
                    regCls.Delete(id);
            }
            return true;
        }
        /// <summary>A label point inside each region of the class, with the region's attributes and info, into the point class.</summary>
        public bool CreateLabelCls(RalteTec.GeoDataBase.SFeatureCls regCls, object arg2, RalteTec.GeoDataBase.SFeatureCls pntCls)
        {
            if (regCls == null || pntCls == null)
                return false;
            foreach (long id in Ids(regCls))
            {
                var polygon = regCls.GetGeometry(id) as RalteTec.GeoObjects.Geometry.GeoPolygon;
                RalteTec.GeoObjects.Geometry.Dot inner = polygon == null ? null : InnerDot(polygon);
                if (inner != null)
                    pntCls.Append(new RalteTec.GeoObjects.Geometry.GeoPoint(inner), regCls.GetAtt(id), regCls.GetInfo(id));
            }
            return true;
        }
        /// <summary>Gives each region (of objIDs, or all) the regions lying inside it as holes (their outer rings become its inner rings).</summary>
        public void SearchSubReg(RalteTec.GeoDataBase.SFeatureCls cls, RalteTec.GeoObjects.Geometry.ObjectIDs objIDs)
        {
            if (cls == null)
                return;
            List<long> all = Ids(cls);
            var targets = new List<long>();
            if (objIDs != null && objIDs.Count > 0)
                for (int i = 0; i < objIDs.Count; i++)
                    targets.Add(objIDs.GetItem(i).Int64Val);
            else
                targets.AddRange(all);
            foreach (long id in targets)
            {
                var outer = cls.GetGeometry(id) as RalteTec.GeoObjects.Geometry.GeoPolygon;
                if (outer == null || outer.CircleNum == 0)
                    continue;
                var shell = new RalteTec.GeoObjects.Geometry.GeoPolygon();
                shell.Append(outer.Get(0));
                var result = (RalteTec.GeoObjects.Geometry.GeoPolygon)outer.Clone();
                bool changed = false;
                foreach (long other in all)
                {
                    var inner = other != id ? cls.GetGeometry(other) as RalteTec.GeoObjects.Geometry.GeoPolygon : null;
                    if (inner == null || inner.CircleNum == 0 || !shell.Contains((RalteTec.GeoObjects.Geometry.IGeometry)inner) || HasRing(outer, inner.Get(0)))
                        continue;
                    result.Append((RalteTec.GeoObjects.Geometry.GeoLines)inner.Get(0).Clone());
                    changed = true;
                }
                if (changed)
                    cls.Update(id, result);
            }
        }
        /// <summary>
        /// Checks the lines of the class: dangling lines (an end that meets no other line), lines shorter than MinLength, and lines
        /// that repeat an earlier one, as the option asks. At most maxError (arg3; below 1 for no limit) errors.
        /// </summary>
        public bool TopoCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, object arg2, int arg3, RalteTec.GISControl.TopoCheckOption tco, out System.Collections.Generic.List<RalteTec.GISControl.IATool.TopoErrorInfo> errInfos)
        {
            errInfos = new List<RalteTec.GISControl.IATool.TopoErrorInfo>();
            if (sfcls == null || tco == null)
                return false;
            double tol = Tolerance > 0 ? Tolerance : 1e-4;
            var lines = new Dictionary<long, List<RalteTec.GeoObjects.Geometry.Dot>>();
            foreach (long id in Ids(sfcls))
            {
                List<RalteTec.GeoObjects.Geometry.Dot> pts = TopoNet.Points(sfcls.GetGeometry(id));
                if (pts.Count >= 2)
                    lines[id] = pts;
            }
            foreach (var pair in lines)
            {
                if (arg3 > 0 && errInfos.Count >= arg3)
                    break;
                List<RalteTec.GeoObjects.Geometry.Dot> pts = pair.Value;
                RalteTec.GeoObjects.Geometry.Dot s = pts[0], e = pts[pts.Count - 1];
                if (tco.RepeatArc && Repeats(lines, pair.Key, tol))
                    errInfos.Add(Error(pair.Key, s, RalteTec.GISControl.IATool.TopErrType.Typ_LtRepArc));
                else if ((tco.DelShortArc || tco.ShortArc) && TopoNet.Length(pts) < MinLength)
                    errInfos.Add(Error(pair.Key, s, RalteTec.GISControl.IATool.TopErrType.Typ_LtShortArc));
                else if (tco.DangleArc && !TopoNet.Same(s, e, tol) && (!Meets(lines, pair.Key, s, tol) || !Meets(lines, pair.Key, e, tol)))
                    errInfos.Add(Error(pair.Key, Meets(lines, pair.Key, s, tol) ? e : s, RalteTec.GISControl.IATool.TopErrType.Typ_LtAsg));
            }
            return true;
        }

        private static RalteTec.GISControl.IATool.TopoErrorInfo Error(long id, RalteTec.GeoObjects.Geometry.Dot at, RalteTec.GISControl.IATool.TopErrType type)
        {
            return new RalteTec.GISControl.IATool.TopoErrorInfo { Arc1 = id, ErrPos = new RalteTec.GeoObjects.Geometry.Dot(at.X, at.Y), ErrType = type };
        }

        // Whether the end point lies on another line (within the tolerance).
        private static bool Meets(Dictionary<long, List<RalteTec.GeoObjects.Geometry.Dot>> lines, long self, RalteTec.GeoObjects.Geometry.Dot p, double tol)
        {
            foreach (var pair in lines)
            {
                if (pair.Key == self)
                    continue;
                List<RalteTec.GeoObjects.Geometry.Dot> pts = pair.Value;
                for (int i = 1; i < pts.Count; i++)
                {
                    if (RalteTec.GeoMap.EditUtility.GisMath.DisOfPt2Segment(pts[i - 1].X, pts[i - 1].Y, pts[i].X, pts[i].Y, p.X, p.Y) <= tol)
                        return true;
                }
            }
            return false;
        }

        // Whether an earlier line has the same points (either way round).
        private static bool Repeats(Dictionary<long, List<RalteTec.GeoObjects.Geometry.Dot>> lines, long self, double tol)
        {
            List<RalteTec.GeoObjects.Geometry.Dot> a = lines[self];
            foreach (var pair in lines)
            {
                if (pair.Key >= self || pair.Value.Count != a.Count)
                    continue;
                bool same = true, back = true;
                for (int i = 0; i < a.Count; i++)
                {
                    same &= TopoNet.Same(a[i], pair.Value[i], tol);
                    back &= TopoNet.Same(a[i], pair.Value[a.Count - 1 - i], tol);
                }
                if (same || back)
                    return true;
            }
            return false;
        }

        private static List<long> Ids(SFeatureCls cls)
        {
            var ids = new List<long>();
            RecordSet set = cls.Select((QueryDef)null);
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        private static RalteTec.GeoObjects.Geometry.Dot LabelDot(RalteTec.GeoObjects.Geometry.IGeometry geometry)
        {
            if (geometry is RalteTec.GeoObjects.Geometry.GeoPoint point)
                return new RalteTec.GeoObjects.Geometry.Dot(point.Dot.X, point.Dot.Y);
            return geometry as RalteTec.GeoObjects.Geometry.Dot;
        }

        // A point inside the polygon's outer ring (beside the middle of its longest edge, on the inner side), not in a hole.
        private static RalteTec.GeoObjects.Geometry.Dot InnerDot(RalteTec.GeoObjects.Geometry.GeoPolygon polygon)
        {
            List<List<RalteTec.GeoObjects.Geometry.Dot>> rings = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(polygon);
            if (rings.Count == 0)
                return null;
            List<RalteTec.GeoObjects.Geometry.Dot> ring = rings[0];
            double sign = RalteTec.GeoObjects.Geometry.PlaneGeometry.SignedArea(ring) > 0 ? 1 : -1;
            for (int i = 1; i < ring.Count; i++)
            {
                RalteTec.GeoObjects.Geometry.Dot a = ring[i - 1], b = ring[i];
                double len = TopoNet.Dist(a, b);
                if (len <= 0)
                    continue;
                for (double f = 1e-3; f < 0.5; f *= 4)
                {
                    var d = new RalteTec.GeoObjects.Geometry.Dot((a.X + b.X) / 2 - sign * (b.Y - a.Y) / len * len * f, (a.Y + b.Y) / 2 + sign * (b.X - a.X) / len * len * f);
                    if (RalteTec.GeoObjects.Geometry.PlaneGeometry.Inside(polygon, d.X, d.Y))
                        return d;
                }
            }
            return null;
        }
        /// <summary>
        /// Checks the regions of the class, as the option asks: each on its own (a ring of fewer than four points, a ring crossing
        /// itself, a hole crossing the outer ring), small ones (area below the tolerance), and pairs that overlap. True when errors
        /// were found (at most maxError; below 1 for no limit).
        /// </summary>
        public bool TopoCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, int maxError, RegTopoCheckOption option, out System.Collections.Generic.List<RalteTec.GeoMap.EditUtility.RegTopoErrorInfo> errInfo)
        {
            errInfo = new List<RegTopoErrorInfo>();
            if (sfcls == null || option == null)
                return false;
            double tol = Tolerance > 0 ? Tolerance : 1e-4;
            var regions = new List<KeyValuePair<long, RalteTec.GeoObjects.Geometry.GeoPolygon>>();
            foreach (long id in Ids(sfcls))
            {
                var polygon = sfcls.GetGeometry(id) as RalteTec.GeoObjects.Geometry.GeoPolygon;
                if (polygon != null)
                    regions.Add(new KeyValuePair<long, RalteTec.GeoObjects.Geometry.GeoPolygon>(id, polygon));
            }
            List<RegTopoErrorInfo> errors = errInfo;
            System.Func<bool> full = () => maxError > 0 && errors.Count >= maxError;
            System.Action<long, long, RalteTec.GeoObjects.Geometry.RegTopErrType, RalteTec.GeoObjects.Geometry.Dot> add = (id1, id2, type, at) =>
            {
                if (!full())
                    errors.Add(new RegTopoErrorInfo { RegId1 = id1, RegId2 = id2, ErrType = type, ErrPos = at });
            };
            foreach (var region in regions)
            {
                List<List<RalteTec.GeoObjects.Geometry.Dot>> rings = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(region.Value);
                if (option.SingleReg)
                {
                    for (int r = 0; r < rings.Count; r++)
                    {
                        RalteTec.GeoObjects.Geometry.Dot at;
                        if (rings[r].Count < 4)
                            add(region.Key, 0, RalteTec.GeoObjects.Geometry.RegTopErrType.REG_TOPO_LESSFOURDOT, rings[r].Count > 0 ? rings[r][0] : null);
                        else if (SelfCross(rings[r], out at))
                            add(region.Key, 0, RalteTec.GeoObjects.Geometry.RegTopErrType.REG_TOPO_CROSS, at);
                        else if (r > 0 && ProperCross(rings[0], rings[r], out at))
                            add(region.Key, 0, RalteTec.GeoObjects.Geometry.RegTopErrType.REG_TOPO_INOUTCROSS, at);
                    }
                }
                if (option.SmallReg && System.Math.Abs(RalteTec.GeoObjects.Geometry.PlaneGeometry.Area(region.Value)) < tol && rings.Count > 0)
                    add(region.Key, 0, RalteTec.GeoObjects.Geometry.RegTopErrType.REG_TOPO_SMALL, rings[0][0]);
            }
            if (option.Overlap)
            {
                for (int i = 0; i < regions.Count && !full(); i++)
                {
                    for (int j = i + 1; j < regions.Count && !full(); j++)
                    {
                        RalteTec.GeoObjects.Geometry.Dot at;
                        if (Overlaps(regions[i].Value, regions[j].Value, tol, out at))
                            add(regions[i].Key, regions[j].Key, RalteTec.GeoObjects.Geometry.RegTopErrType.REG_TOPO_OVERLAP, at);
                    }
                }
            }
            return errInfo.Count > 0;
        }

        /// <summary>Two edges of the ring that are not neighbours cross or touch.</summary>
        private static bool SelfCross(List<RalteTec.GeoObjects.Geometry.Dot> ring, out RalteTec.GeoObjects.Geometry.Dot at)
        {
            at = null;
            int n = ring.Count;
            bool closed = TopoNet.Dist(ring[0], ring[n - 1]) < 1e-12;
            int edges = closed ? n - 1 : n;
            for (int i = 0; i < edges; i++)
            {
                for (int j = i + 2; j < edges; j++)
                {
                    if (i == 0 && j == edges - 1)
                        continue;
                    if (RalteTec.GeoObjects.Geometry.PlaneGeometry.Cross(ring[i], ring[(i + 1) % n], ring[j], ring[(j + 1) % n], out at))
                        return true;
                }
            }
            return false;
        }

        /// <summary>The polygon has an inner ring with the same points as the ring.</summary>
        private static bool HasRing(RalteTec.GeoObjects.Geometry.GeoPolygon polygon, RalteTec.GeoObjects.Geometry.GeoLines ring)
        {
            var probe = new RalteTec.GeoObjects.Geometry.GeoPolygon();
            probe.Append(ring);
            List<RalteTec.GeoObjects.Geometry.Dot> target = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(probe)[0];
            List<List<RalteTec.GeoObjects.Geometry.Dot>> rings = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(polygon);
            for (int r = 1; r < rings.Count; r++)
            {
                if (rings[r].Count == target.Count && rings[r].TrueForAll(d => target.Exists(t => TopoNet.Dist(t, d) < 1e-9)))
                    return true;
            }
            return false;
        }

        /// <summary>An edge of one ring crosses an edge of the other inside both (not at their ends).</summary>
        private static bool ProperCross(List<RalteTec.GeoObjects.Geometry.Dot> r1, List<RalteTec.GeoObjects.Geometry.Dot> r2, out RalteTec.GeoObjects.Geometry.Dot at)
        {
            at = null;
            for (int i = 0; i < r1.Count; i++)
            {
                RalteTec.GeoObjects.Geometry.Dot a = r1[i], b = r1[(i + 1) % r1.Count];
                for (int j = 0; j < r2.Count; j++)
                {
                    RalteTec.GeoObjects.Geometry.Dot c = r2[j], d = r2[(j + 1) % r2.Count];
                    if (RalteTec.GeoObjects.Geometry.PlaneGeometry.Cross(a, b, c, d, out at)
                        && TopoNet.Dist(at, a) > 1e-9 && TopoNet.Dist(at, b) > 1e-9 && TopoNet.Dist(at, c) > 1e-9 && TopoNet.Dist(at, d) > 1e-9)
                        return true;
                }
            }
            return false;
        }

        /// <summary>The regions share area: their outer rings cross inside edges, or a point of one lies inside the other farther than tol from its edges.</summary>
        private static bool Overlaps(RalteTec.GeoObjects.Geometry.GeoPolygon p1, RalteTec.GeoObjects.Geometry.GeoPolygon p2, double tol, out RalteTec.GeoObjects.Geometry.Dot at)
        {
            at = null;
            List<List<RalteTec.GeoObjects.Geometry.Dot>> r1 = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(p1), r2 = RalteTec.GeoObjects.Geometry.PlaneGeometry.Rings(p2);
            if (r1.Count == 0 || r2.Count == 0)
                return false;
            if (ProperCross(r1[0], r2[0], out at))
                return true;
            foreach (var pair in new[] { new { Ring = r1[0], Other = p2, OtherRing = r2[0] }, new { Ring = r2[0], Other = p1, OtherRing = r1[0] } })
            {
                foreach (RalteTec.GeoObjects.Geometry.Dot dot in pair.Ring)
                {
                    if (RalteTec.GeoObjects.Geometry.PlaneGeometry.Inside(pair.Other, dot.X, dot.Y) && EdgeDist(pair.OtherRing, dot) > tol)
                    {
                        at = dot;
                        return true;
                    }
                }
            }
            return false;
        }

        private static double EdgeDist(List<RalteTec.GeoObjects.Geometry.Dot> ring, RalteTec.GeoObjects.Geometry.Dot p)
        {
            double best = double.MaxValue;
            for (int i = 0; i < ring.Count; i++)
            {
                RalteTec.GeoObjects.Geometry.Dot a = ring[i], b = ring[(i + 1) % ring.Count];
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                double t = len2 > 0 ? System.Math.Max(0, System.Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2)) : 0;
                best = System.Math.Min(best, TopoNet.Dist(p, new RalteTec.GeoObjects.Geometry.Dot(a.X + t * dx, a.Y + t * dy)));
            }
            return best;
        }
        public void Dispose()
        {
        }
        public double MinLength { get; set; }
        public double Tolerance { get; set; }
    }
}
