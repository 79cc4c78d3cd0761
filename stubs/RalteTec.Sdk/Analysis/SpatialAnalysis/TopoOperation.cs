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
                    regCls.Update(id, polygon, pntCls.GetAtt(label), pntCls.GetInfo(label) ?? regCls.GetInfo(id));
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
        public void SearchSubReg(RalteTec.GeoDataBase.SFeatureCls cls, RalteTec.GeoObjects.Geometry.ObjectIDs objIDs)
        {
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
                else if (tco.DelShortArc && TopoNet.Length(pts) < MinLength)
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
        public bool TopoCheck(RalteTec.GeoDataBase.SFeatureCls sfcls, int maxError, RegTopoCheckOption option, out System.Collections.Generic.List<RalteTec.GeoMap.EditUtility.RegTopoErrorInfo> errInfo)
        {
            errInfo = default;
            return default;
        }
        public void Dispose()
        {
        }
        public double MinLength { get; set; }
        public double Tolerance { get; set; }
    }
}
