// Stand-in for the GIS SDK's data check (topology checks of a simple feature class): each check reads the features'
// geometry and gives the ids of those breaking the rule (the gap check: the gap polygons). The destination class of a
// relation check may be null: then the origin class is checked against its own other features.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoDataBase
{
    public class DataCheck
    {
        private double tolerance;

        /// <summary>Whether a check shows its progress (the stand-in shows none).</summary>
        public void EnableShowProgress(bool show)
        {
        }

        /// <summary>The distance within which points and lines count as meeting.</summary>
        public void SetTolerance(double tolerance)
        {
            this.tolerance = Math.Max(0, tolerance);
        }

        private double Tol
        {
            get { return tolerance > 0 ? tolerance : 1e-9; }
        }

        #region 点

        /// <summary>Points not in a region: mode 0, not inside any region; mode 1, not on any region's boundary.</summary>
        public void CheckPntRegRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> regions = Read(dstCls ?? origCls);
            outIDs = Ids(Read(origCls), p => !p.Points.TrueForAll(d => regions.Exists(r => r.Id != p.Id &&
                (mode == 1 ? OnSegments(d, r.Segments) : Inside(r, d) && !OnSegments(d, r.Segments)))));
        }

        /// <summary>Points not on a line: mode 0, not on any line; mode 3, not on any line's end.</summary>
        public void CheckPntLineRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> lines = Read(dstCls ?? origCls);
            outIDs = Ids(Read(origCls), p => !p.Points.TrueForAll(d => lines.Exists(l => l.Id != p.Id &&
                (mode == 3 ? l.Ends.Exists(e => Near(d, e)) : OnSegments(d, l.Segments)))));
        }

        #endregion

        #region 线

        /// <summary>Lines whose ends are not each covered by a point (mode 0).</summary>
        public void CheckLinePntRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> points = Read(dstCls ?? origCls);
            outIDs = Ids(Read(origCls), l => !l.Ends.TrueForAll(e => points.Exists(p => p.Id != l.Id && p.Points.Exists(d => Near(d, e)))));
        }

        /// <summary>Lines not covered by the boundaries of the regions (mode 4).</summary>
        public void CheckLineRegRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Dot[]> boundaries = AllSegments(Read(dstCls ?? origCls), -1);
            outIDs = Ids(Read(origCls), l => !Covered(l.Segments, boundaries));
        }

        /// <summary>
        /// Mode 0: lines not covered by the other lines. Mode 1: lines crossing another line, each crossing as three entries
        /// (the origin line, the other line, the number of points where they meet).
        /// </summary>
        public void CheckLineLineRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> orig = Read(origCls), dst = dstCls == null ? orig : Read(dstCls);
            if (mode != 1)
            {
                outIDs = Ids(orig, l => !Covered(l.Segments, AllSegments(dst, l.Id)));
                return;
            }
            outIDs = new ObjectIDs();
            foreach (Feature a in orig)
                foreach (Feature b in dst)
                {
                    int count = a.Id == b.Id ? 0 : Crossings(a.Segments, b.Segments).Count;
                    if (count > 0)
                        Append(outIDs, a.Id, b.Id, count);
                }
        }

        /// <summary>Lines made of more than one part.</summary>
        public void CheckMultLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            outIDs = Ids(Read(origCls), l => l.Parts.Count > 1);
        }

        /// <summary>Lines with an end that meets no other line and no other part of its own.</summary>
        public void CheckDangleDotLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            List<Feature> lines = Read(origCls);
            outIDs = Ids(lines, l =>
            {
                for (int p = 0; p < l.Parts.Count; p++)
                {
                    List<Dot> part = l.Parts[p];
                    if (part.Count < 2 || Near(part[0], part[part.Count - 1]))
                        continue;
                    List<Dot[]> own = Segments(part);
                    for (int k = 0; k < 2; k++)
                    {
                        Dot end = k == 0 ? part[0] : part[part.Count - 1];
                        // The segment the end closes is left out of its own part's segments.
                        int skip = k == 0 ? 0 : own.Count - 1;
                        bool met = lines.Exists(o => o.Id != l.Id && OnSegments(end, o.Segments));
                        for (int q = 0; !met && q < l.Parts.Count; q++)
                            met = q != p && OnSegments(end, Segments(l.Parts[q]));
                        for (int s = 0; !met && s < own.Count; s++)
                            met = s != skip && OnSegment(end, own[s]);
                        if (!met)
                            return true;
                    }
                }
                return false;
            });
        }

        /// <summary>Lines crossing another line of the class (a meeting at the end of either line is no crossing).</summary>
        public void CheckCrossLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            List<Feature> lines = Read(origCls);
            outIDs = Ids(lines, l => lines.Exists(o => o.Id != l.Id &&
                Crossings(l.Segments, o.Segments).Exists(at => !l.Ends.Exists(e => Near(e, at)) && !o.Ends.Exists(e => Near(e, at)))));
        }

        /// <summary>Lines touching another line: an end of one lies on the other away from the other's ends (added to outIDs).</summary>
        public void CheckIsLineTouchLine(SFeatureCls origCls, object arg2, ref ObjectIDs outIDs)
        {
            List<Feature> lines = Read(origCls);
            ObjectIDs found = Ids(lines, l => lines.Exists(o => o.Id != l.Id && (Touches(l, o) || Touches(o, l))));
            if (outIDs == null)
                outIDs = found;
            else
                for (int i = 0; i < found.Count; i++)
                    outIDs.Append(found.GetItem(i));
        }

        /// <summary>Lines sharing a stretch with another line of the class.</summary>
        public void CheckPartOverlapLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            List<Feature> lines = Read(origCls);
            outIDs = Ids(lines, l => lines.Exists(o => o.Id != l.Id && l.Segments.Exists(s => o.Segments.Exists(t => Overlap(s, t)))));
        }

        /// <summary>Lines running over a stretch of themselves.</summary>
        public void CheckSelfOverlapLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            outIDs = Ids(Read(origCls), l =>
            {
                for (int i = 0; i < l.Segments.Count; i++)
                    for (int j = i + 1; j < l.Segments.Count; j++)
                        if (Overlap(l.Segments[i], l.Segments[j]))
                            return true;
                return false;
            });
        }

        /// <summary>Lines crossing or touching themselves away from the joins of neighbouring segments.</summary>
        public void CheckSelfCrossLine(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            outIDs = Ids(Read(origCls), l =>
            {
                var segments = new List<Dot[]>();
                var neighbours = new HashSet<long>();
                foreach (List<Dot> part in l.Parts)
                {
                    int first = segments.Count;
                    segments.AddRange(Segments(part));
                    for (int i = first; i + 1 < segments.Count; i++)
                        neighbours.Add(Pair(i, i + 1));
                    if (part.Count > 3 && Near(part[0], part[part.Count - 1]))
                        neighbours.Add(Pair(first, segments.Count - 1));
                }
                Dot at;
                for (int i = 0; i < segments.Count; i++)
                    for (int j = i + 1; j < segments.Count; j++)
                        if (!neighbours.Contains(Pair(i, j)) && (PlaneGeometry.Cross(segments[i][0], segments[i][1], segments[j][0], segments[j][1], out at) || Overlap(segments[i], segments[j])))
                            return true;
                return false;
            });
        }

        #endregion

        #region 区

        /// <summary>Regions whose boundary is not covered by the lines (mode 0).</summary>
        public void CheckRegLineRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> lines = Read(dstCls ?? origCls);
            outIDs = Ids(Read(origCls), r => !Covered(r.Segments, AllSegments(lines, r.Id)));
        }

        /// <summary>Regions holding no point inside (mode 0).</summary>
        public void CheckRegPntRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> points = Read(dstCls ?? origCls);
            outIDs = Ids(Read(origCls), r => !points.Exists(p => p.Id != r.Id && p.Points.Exists(d => Inside(r, d))));
        }

        /// <summary>
        /// Regions against the other regions. Mode 0: regions sharing a stretch of boundary with another, each pair as three
        /// entries (the region, the other region, 0). Mode 1: regions touching another. Mode 2: regions not covered by
        /// another. Mode 3: regions neither touching nor overlapping another. Mode 4: regions overlapping another.
        /// </summary>
        public void CheckRegRegRelation(SFeatureCls origCls, SFeatureCls dstCls, out ObjectIDs outIDs, int mode)
        {
            List<Feature> orig = Read(origCls), dst = dstCls == null ? orig : Read(dstCls);
            Func<Feature, Feature, bool> touch = (a, b) => Meet(a.Segments, b.Segments) && !Overlaps(a, b);
            switch (mode)
            {
                case 0:
                    outIDs = new ObjectIDs();
                    foreach (Feature a in orig)
                        foreach (Feature b in dst)
                            if (a.Id != b.Id && a.Segments.Exists(s => b.Segments.Exists(t => Overlap(s, t))))
                                Append(outIDs, a.Id, b.Id, 0);
                    break;
                case 1:
                    outIDs = Ids(orig, a => dst.Exists(b => a.Id != b.Id && touch(a, b)));
                    break;
                case 2:
                    outIDs = Ids(orig, a => !dst.Exists(b => a.Id != b.Id && PlaneGeometry.Area(PolygonOverlay.Difference(a.Geometry, b.Geometry)) <= Tol * Tol));
                    break;
                case 3:
                    outIDs = Ids(orig, a => !dst.Exists(b => a.Id != b.Id && (Meet(a.Segments, b.Segments) || Overlaps(a, b))));
                    break;
                default:
                    outIDs = Ids(orig, a => dst.Exists(b => a.Id != b.Id && Overlaps(a, b)));
                    break;
            }
        }

        /// <summary>Regions overlapping another region of the class.</summary>
        public void CheckOverlapReg(SFeatureCls origCls, object arg2, out ObjectIDs outIDs)
        {
            CheckRegRegRelation(origCls, null, out outIDs, 4);
        }

        /// <summary>The gaps among the class's regions: the holes of their union, each as a polygon.</summary>
        public void CheckRegGap(SFeatureCls origCls, out GeoPolygons polygons)
        {
            polygons = new GeoPolygons();
            IGeometry union = null;
            foreach (Feature r in Read(origCls))
                if (r.Rings.Count > 0)
                    union = union == null ? r.Geometry : PolygonOverlay.Union(union, r.Geometry);
            if (union == null)
                return;
            foreach (List<Dot> ring in PolygonOverlay.Rings(union))
                if (PlaneGeometry.SignedArea(ring) < 0)
                {
                    var hole = new List<Dot>(ring);
                    hole.Reverse();
                    polygons.Append(PlaneGeometry.Polygon(new List<List<Dot>> { hole }));
                }
        }

        #endregion

        #region 几何

        /// <summary>A feature's geometry in plan: its points, its parts (lines, or regions' rings closed) and their segments.</summary>
        private class Feature
        {
            public long Id;
            public IGeometry Geometry;
            public readonly List<Dot> Points = new List<Dot>();
            public readonly List<List<Dot>> Parts = new List<List<Dot>>();
            public readonly List<List<Dot>> Rings = new List<List<Dot>>();
            public readonly List<Dot[]> Segments = new List<Dot[]>();
            public readonly List<Dot> Ends = new List<Dot>();
        }

        private static List<Feature> Read(SFeatureCls cls)
        {
            var features = new List<Feature>();
            RecordSet set = cls != null ? cls.Select((QueryDef)null) : null;
            if (set == null)
                return features;
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                IGeometry geometry = set.Geometry;
                var f = new Feature { Id = set.CurrentID, Geometry = geometry };
                if (geometry is GeoPolygon || geometry is GeoPolygons)
                {
                    foreach (List<Dot> ring in PolygonOverlay.Rings(geometry))
                    {
                        f.Rings.Add(ring);
                        var closed = new List<Dot>(ring) { ring[0] };
                        f.Parts.Add(closed);
                    }
                }
                else if (geometry is GeoLines lines)
                {
                    for (int i = 0; i < lines.Count; i++)
                        f.Parts.Add(PlaneGeometry.Points(lines.GetLine(i)));
                }
                else if (geometry is IGeoLine)
                    f.Parts.Add(PlaneGeometry.Points(geometry));
                else if (geometry is GeoPoint point)
                    f.Points.Add(new Dot(point.Dot.X, point.Dot.Y));
                else if (geometry is GeoPoints points)
                {
                    Dots3D dots = points.GetDots();
                    for (int i = 0; i < dots.Count; i++)
                        f.Points.Add(new Dot(dots.GetItem(i).X, dots.GetItem(i).Y));
                }
                else if (geometry is Dot dot)
                    f.Points.Add(dot);
                foreach (List<Dot> part in f.Parts)
                {
                    f.Segments.AddRange(Segments(part));
                    if (part.Count > 0 && f.Rings.Count == 0)
                    {
                        f.Ends.Add(part[0]);
                        f.Ends.Add(part[part.Count - 1]);
                    }
                }
                features.Add(f);
            }
            return features;
        }

        private static List<Dot[]> Segments(List<Dot> part)
        {
            var segments = new List<Dot[]>();
            for (int i = 1; i < part.Count; i++)
                segments.Add(new[] { part[i - 1], part[i] });
            return segments;
        }

        private static List<Dot[]> AllSegments(List<Feature> features, long except)
        {
            var segments = new List<Dot[]>();
            foreach (Feature f in features)
                if (f.Id != except)
                    segments.AddRange(f.Segments);
            return segments;
        }

        private static ObjectIDs Ids(List<Feature> features, Predicate<Feature> broken)
        {
            var ids = new ObjectIDs();
            foreach (Feature f in features)
                if (broken(f))
                    ids.Append(new ObjectID { Int64Val = f.Id });
            return ids;
        }

        private static void Append(ObjectIDs ids, params long[] values)
        {
            foreach (long v in values)
                ids.Append(new ObjectID { Int64Val = v });
        }

        private static long Pair(int i, int j)
        {
            return ((long)Math.Min(i, j) << 32) | (uint)Math.Max(i, j);
        }

        private bool Near(Dot a, Dot b)
        {
            return Math.Abs(a.X - b.X) <= Tol && Math.Abs(a.Y - b.Y) <= Tol && Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)) <= Tol;
        }

        private static double Distance(Dot p, Dot a, Dot b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            double t = len2 > 0 ? Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2)) : 0;
            double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return Math.Sqrt(x * x + y * y);
        }

        private bool OnSegment(Dot p, Dot[] s)
        {
            return Distance(p, s[0], s[1]) <= Tol;
        }

        private bool OnSegments(Dot p, List<Dot[]> segments)
        {
            return segments.Exists(s => OnSegment(p, s));
        }

        private static bool Inside(Feature region, Dot p)
        {
            bool inside = false;
            foreach (List<Dot> ring in region.Rings)
                if (PlaneGeometry.InRing(ring, p.X, p.Y))
                    inside = !inside;
            return inside;
        }

        /// <summary>Every segment's ends and middle lie on the other segments.</summary>
        private bool Covered(List<Dot[]> segments, List<Dot[]> by)
        {
            return segments.TrueForAll(s => OnSegments(s[0], by) && OnSegments(s[1], by)
                && OnSegments(new Dot((s[0].X + s[1].X) / 2, (s[0].Y + s[1].Y) / 2), by));
        }

        /// <summary>Two segments on one line sharing a stretch longer than the tolerance.</summary>
        private bool Overlap(Dot[] s, Dot[] t)
        {
            double dx = s[1].X - s[0].X, dy = s[1].Y - s[0].Y, len = Math.Sqrt(dx * dx + dy * dy);
            if (len <= Tol || Distance(t[0], s[0], s[1]) > Tol && Distance(t[1], s[0], s[1]) > Tol)
                return false;
            // Both ends of t on the line through s, then the shared stretch along s.
            double n0 = Math.Abs((t[0].X - s[0].X) * dy - (t[0].Y - s[0].Y) * dx) / len;
            double n1 = Math.Abs((t[1].X - s[0].X) * dy - (t[1].Y - s[0].Y) * dx) / len;
            if (n0 > Tol || n1 > Tol)
                return false;
            double a = ((t[0].X - s[0].X) * dx + (t[0].Y - s[0].Y) * dy) / len, b = ((t[1].X - s[0].X) * dx + (t[1].Y - s[0].Y) * dy) / len;
            return Math.Min(len, Math.Max(a, b)) - Math.Max(0, Math.Min(a, b)) > Tol;
        }

        private List<Dot> Crossings(List<Dot[]> first, List<Dot[]> second)
        {
            var points = new List<Dot>();
            Dot at;
            foreach (Dot[] s in first)
                foreach (Dot[] t in second)
                    if (PlaneGeometry.Cross(s[0], s[1], t[0], t[1], out at) && !points.Exists(p => Near(p, at)))
                        points.Add(at);
            return points;
        }

        private bool Meet(List<Dot[]> first, List<Dot[]> second)
        {
            Dot at;
            return first.Exists(s => second.Exists(t => PlaneGeometry.Cross(s[0], s[1], t[0], t[1], out at) || Overlap(s, t)
                || OnSegment(s[0], t) || OnSegment(t[0], s)));
        }

        /// <summary>An end of line a lies on line b away from b's ends.</summary>
        private bool Touches(Feature a, Feature b)
        {
            return a.Ends.Exists(e => OnSegments(e, b.Segments) && !b.Ends.Exists(f => Near(e, f)));
        }

        /// <summary>The interiors of two regions share an area.</summary>
        private bool Overlaps(Feature a, Feature b)
        {
            Rect ra = a.Geometry.CalRect(), rb = b.Geometry.CalRect();
            if (ra == null || rb == null || ra.XMax <= rb.XMin || rb.XMax <= ra.XMin || ra.YMax <= rb.YMin || rb.YMax <= ra.YMin)
                return false;
            return PlaneGeometry.Area(PolygonOverlay.Intersection(a.Geometry, b.Geometry)) > Tol * Tol;
        }

        #endregion
    }
}
