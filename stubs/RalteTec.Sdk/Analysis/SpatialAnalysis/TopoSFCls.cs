// Stand-in for the GIS SDK's topo sfcls: the topology of a region class (the arcs its regions share, kept in an arc class),
// region building from lines, and arc and node edits written back into the regions.
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.Analysis.SpatialAnalysis
{
    public class TopoSFCls : RalteTec.GeoDataBase.SFeatureCls
    {
        private readonly SFeatureCls regions;
        private double tolerance = 1e-4;
        private TopoNet net;
        private SFeatureCls arcCls;
        private readonly Dictionary<long, TopoNet.Arc> arcsById = new Dictionary<long, TopoNet.Arc>();

        public TopoSFCls(SFeatureCls sfCls, RalteTec.GeoObjects.Geometry.Rect range)
        {
            regions = sfCls;
        }
        public event CallBackHandle CallBackEvent;
        /// <summary>Makes the region the lines enclose around the point (the smallest face holding it) in the region class with the
        /// info given; its id, or 0 when the lines enclose none there.</summary>
        public long AutoMakeRegion(SFeatureCls linSFeatClass, RalteTec.GeoObjects.Geometry.Dot pLp, RalteTec.GeoObjects.Info.RegInfo regInfo)
        {
            if (regions == null || linSFeatClass == null || pLp == null)
                return 0;
            var lines = new List<List<RalteTec.GeoObjects.Geometry.Dot>>();
            RecordSet set = linSFeatClass.Select((QueryDef)null);
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
            {
                List<RalteTec.GeoObjects.Geometry.Dot> pts = TopoNet.Points(set.Geometry);
                if (pts.Count >= 2)
                    lines.Add(pts);
            }
            List<RalteTec.GeoObjects.Geometry.Dot> best = null;
            foreach (var face in TopoNet.FromLines(lines, tolerance).Faces())
            {
                if (RalteTec.GeoObjects.Geometry.PlaneGeometry.InRing(face, pLp.X, pLp.Y)
                    && (best == null || System.Math.Abs(RalteTec.GeoObjects.Geometry.PlaneGeometry.SignedArea(face)) < System.Math.Abs(RalteTec.GeoObjects.Geometry.PlaneGeometry.SignedArea(best))))
                    best = face;
            }
            if (best == null)
                return 0;
            long id = regions.Append(TopoNet.Polygon(new List<List<RalteTec.GeoObjects.Geometry.Dot>> { best }), null, regInfo ?? new RalteTec.GeoObjects.Info.RegInfo());
            net = null;
            return id;
        }
        public void Close()
        {
            net = null;
            arcsById.Clear();
            if (arcCls != null)
            {
                DataBase db = arcCls.GDataBase;
                arcCls.Close();
                DataBase.FreeTempDB(db);
                arcCls = null;
            }
        }
        /// <summary>The end node of the arc (node numbers start at 1; 0 for an unknown arc).</summary>
        public long GetArcENode(long selArcID)
        {
            TopoNet.Arc arc = ArcOf(selArcID);
            return arc != null ? arc.To + 1 : 0;
        }
        public RalteTec.GeoObjects.Geometry.IGeoLine GetArcPos(int arg1)
        {
            return GetArcPos((long)arg1);
        }
        /// <summary>The arcs as a line class (ids are the arc ids).</summary>
        public SFeatureCls GetArcSfcls()
        {
            if (net == null)
                ConstructTopo();
            return arcCls;
        }
        public long GetArcSNode(long selArcID)
        {
            TopoNet.Arc arc = ArcOf(selArcID);
            return arc != null ? arc.From + 1 : 0;
        }
        // The changes the last region edit made (OpType 1 add, 2 delete, 3 modify; EntiyType 9 region).
        private readonly List<RalteTec.GeoObjects.Info.TopoOptionItem> lastOps = new List<RalteTec.GeoObjects.Info.TopoOptionItem>();

        /// <summary>The changes the last union made to the regions, in order.</summary>
        public System.Collections.Generic.List<RalteTec.GeoObjects.Info.TopoOptionItem> GetLastTopoOp()
        {
            return new List<RalteTec.GeoObjects.Info.TopoOptionItem>(lastOps);
        }
        /// <summary>The arcs bounding the region.</summary>
        public RalteTec.GeoObjects.Geometry.ObjectIDs GetRegArcIDs(long oid)
        {
            if (net == null)
                ConstructTopo();
            var ids = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            foreach (TopoNet.Arc arc in net.Arcs)
            {
                if (arc.Left == oid || arc.Right == oid)
                    ids.Append(new RalteTec.GeoObjects.Geometry.ObjectID { Int64Val = arc.ID });
            }
            return ids;
        }
        /// <summary>Builds the regions the lines of the class enclose (cut where they cross) into the region class; false when none.</summary>
        public bool LinArc2Reg(SFeatureCls sfCls)
        {
            if (regions == null || sfCls == null)
                return false;
            var lines = new List<List<RalteTec.GeoObjects.Geometry.Dot>>();
            RecordSet set = sfCls.Select((QueryDef)null);
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
            {
                List<RalteTec.GeoObjects.Geometry.Dot> pts = TopoNet.Points(set.Geometry);
                if (pts.Count >= 2)
                    lines.Add(pts);
            }
            int n = 0;
            foreach (var face in TopoNet.FromLines(lines, tolerance).Faces())
            {
                regions.Append(TopoNet.Polygon(new List<List<RalteTec.GeoObjects.Geometry.Dot>> { face }), null, new RalteTec.GeoObjects.Info.RegInfo());
                n++;
            }
            net = null;
            return n > 0;
        }
        /// <summary>The arcs that pass through the rectangle.</summary>
        public System.Collections.Generic.List<long> QueryArc(RalteTec.GeoObjects.Geometry.Rect rt)
        {
            if (net == null)
                ConstructTopo();
            var ids = new List<long>();
            foreach (TopoNet.Arc arc in net.Arcs)
            {
                if (rt == null || Meets(arc.Pts, rt))
                    ids.Add(arc.ID);
            }
            return ids;
        }

        // Whether a point of the line lies in the rectangle or a segment crosses its edge.
        private static bool Meets(List<RalteTec.GeoObjects.Geometry.Dot> pts, RalteTec.GeoObjects.Geometry.Rect rt)
        {
            var corners = new[]
            {
                new RalteTec.GeoObjects.Geometry.Dot(rt.XMin, rt.YMin), new RalteTec.GeoObjects.Geometry.Dot(rt.XMax, rt.YMin),
                new RalteTec.GeoObjects.Geometry.Dot(rt.XMax, rt.YMax), new RalteTec.GeoObjects.Geometry.Dot(rt.XMin, rt.YMax)
            };
            for (int i = 0; i < pts.Count; i++)
            {
                if (pts[i].X >= rt.XMin && pts[i].X <= rt.XMax && pts[i].Y >= rt.YMin && pts[i].Y <= rt.YMax)
                    return true;
                if (i == 0)
                    continue;
                RalteTec.GeoObjects.Geometry.Dot at;
                for (int k = 0; k < 4; k++)
                {
                    if (RalteTec.GeoObjects.Geometry.PlaneGeometry.Cross(pts[i - 1], pts[i], corners[k], corners[(k + 1) % 4], out at))
                        return true;
                }
            }
            return false;
        }
        /// <summary>Builds the topology again and redraws each region (of objIDs, or all) from its arcs; regionFIDs gets the regions rebuilt.</summary>
        public void Rebuild(RalteTec.GeoObjects.Geometry.ObjectIDs objIDs, out RalteTec.GeoObjects.Geometry.ObjectIDs regionFIDs)
        {
            regionFIDs = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            if (regions == null)
                return;
            ConstructTopo();
            var ids = new List<long>();
            if (objIDs != null)
                for (int i = 0; i < objIDs.Count; i++)
                    ids.Add(objIDs.GetItem(i).Int64Val);
            else
            {
                RecordSet set = regions.Select((QueryDef)null);
                for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
                    ids.Add(set.CurrentID);
            }
            foreach (long id in ids)
            {
                if (Rebuild(id))
                    regionFIDs.Append(new RalteTec.GeoObjects.Geometry.ObjectID { Int64Val = id });
            }
        }
        public void ReSetConstructTopo()
        {
            ConstructTopo();
        }
        public void SetTolerace(double cleanR)
        {
            if (cleanR > 0)
                tolerance = cleanR;
        }
        /// <summary>
        /// Cuts each region by the line: the first piece keeps the region's id, the others are added with its attributes. oids gets
        /// every piece's id; returns the number of regions cut.
        /// </summary>
        public int SpliteRegion(RalteTec.GeoObjects.Geometry.ObjectIDs regIds, RalteTec.GeoObjects.Geometry.IGeoLine line, out RalteTec.GeoObjects.Geometry.ObjectIDs oids)
        {
            oids = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            if (regions == null || regIds == null || line == null)
                return 0;
            List<RalteTec.GeoObjects.Geometry.Dot> cut = TopoNet.Points(line);
            int n = 0;
            for (int i = 0; i < regIds.Count; i++)
            {
                long id = regIds.GetItem(i).Int64Val;
                RalteTec.GeoObjects.Geometry.IGeometry geometry = regions.GetGeometry(id);
                List<List<RalteTec.GeoObjects.Geometry.Dot>> rings = TopoNet.Rings(geometry);
                if (rings.Count == 0)
                    continue;
                var lines = new List<List<RalteTec.GeoObjects.Geometry.Dot>>(rings);
                lines.Add(cut);
                var pieces = new List<List<RalteTec.GeoObjects.Geometry.Dot>>();
                foreach (var face in TopoNet.FromLines(lines, tolerance).Faces())
                {
                    RalteTec.GeoObjects.Geometry.Dot inner = InnerPoint(face);
                    if (inner != null && RalteTec.GeoObjects.Geometry.PlaneGeometry.Inside((RalteTec.GeoObjects.Geometry.GeoPolygon)geometry, inner.X, inner.Y))
                        pieces.Add(face);
                }
                if (pieces.Count < 2)
                    continue;
                var att = regions.GetAtt(id);
                var info = regions.GetInfo(id);
                Raise(id, RalteTec.GeoMap.OperationType.Modify);
                regions.Update(id, TopoNet.Polygon(new List<List<RalteTec.GeoObjects.Geometry.Dot>> { pieces[0] }), att, info);
                oids.Append(new RalteTec.GeoObjects.Geometry.ObjectID { Int64Val = id });
                for (int k = 1; k < pieces.Count; k++)
                {
                    long added = regions.Append(TopoNet.Polygon(new List<List<RalteTec.GeoObjects.Geometry.Dot>> { pieces[k] }), att != null ? att.Clone() : null, info);
                    Raise(added, RalteTec.GeoMap.OperationType.Add);
                    oids.Append(new RalteTec.GeoObjects.Geometry.ObjectID { Int64Val = added });
                }
                n++;
            }
            if (n > 0)
                ConstructTopo();
            return n;
        }
        /// <summary>Merges the regions into one: the arcs between them drop out and the first keeps the outline (with its attributes),
        /// the others are deleted. outOids gets the merged region(s) (one per separate outline); returns how many.</summary>
        public int UnionRegion(RalteTec.GeoObjects.Geometry.ObjectIDs oids, out RalteTec.GeoObjects.Geometry.ObjectIDs outOids)
        {
            outOids = new RalteTec.GeoObjects.Geometry.ObjectIDs();
            lastOps.Clear();
            if (regions == null || oids == null || oids.Count < 2)
                return 0;
            var ids = new List<long>();
            for (int i = 0; i < oids.Count; i++)
                ids.Add(oids.GetItem(i).Int64Val);
            var rings = new Dictionary<long, List<List<RalteTec.GeoObjects.Geometry.Dot>>>();
            foreach (long id in ids)
            {
                List<List<RalteTec.GeoObjects.Geometry.Dot>> r = TopoNet.Rings(regions.GetGeometry(id));
                if (r.Count > 0)
                    rings[id] = r;
            }
            if (rings.Count < 2)
                return 0;
            // One label for the merged region: arcs with it on both sides are inside and drop out.
            const long merged = long.MaxValue;
            TopoNet union = TopoNet.FromRegions(rings, tolerance);
            foreach (TopoNet.Arc arc in union.Arcs)
            {
                if (rings.ContainsKey(arc.Left))
                    arc.Left = merged;
                if (rings.ContainsKey(arc.Right))
                    arc.Right = merged;
            }
            union.Arcs.RemoveAll(a => a.Left == merged && a.Right == merged);
            List<List<RalteTec.GeoObjects.Geometry.Dot>> outline = union.RingsOf(merged);
            if (outline.Count == 0)
                return 0;
            // Outer rings (anticlockwise) each start a region; a clockwise ring is a hole of the outer ring holding it.
            var parts = new List<List<List<RalteTec.GeoObjects.Geometry.Dot>>>();
            foreach (var ring in outline)
            {
                if (RalteTec.GeoObjects.Geometry.PlaneGeometry.SignedArea(ring) > 0)
                    parts.Add(new List<List<RalteTec.GeoObjects.Geometry.Dot>> { ring });
                else
                {
                    var holder = parts.Find(p => RalteTec.GeoObjects.Geometry.PlaneGeometry.InRing(p[0], ring[0].X, ring[0].Y));
                    if (holder != null)
                        holder.Add(ring);
                }
            }
            long first = ids[0];
            var att = regions.GetAtt(first);
            var info = regions.GetInfo(first);
            for (int p = 0; p < parts.Count; p++)
            {
                long id;
                if (p == 0)
                {
                    Raise(first, RalteTec.GeoMap.OperationType.Modify);
                    regions.Update(first, TopoNet.Polygon(parts[p]), att, info);
                    id = first;
                    lastOps.Add(new RalteTec.GeoObjects.Info.TopoOptionItem { OpType = 3, EntiyType = 9, Oid = id, Sfcls = regions });
                }
                else
                {
                    id = regions.Append(TopoNet.Polygon(parts[p]), att != null ? att.Clone() : null, info);
                    Raise(id, RalteTec.GeoMap.OperationType.Add);
                    lastOps.Add(new RalteTec.GeoObjects.Info.TopoOptionItem { OpType = 1, EntiyType = 9, Oid = id, Sfcls = regions });
                }
                outOids.Append(new RalteTec.GeoObjects.Geometry.ObjectID { Int64Val = id });
            }
            foreach (long id in ids)
            {
                if (id == first || !rings.ContainsKey(id))
                    continue;
                Raise(id, RalteTec.GeoMap.OperationType.Delete);
                regions.Delete(id);
                lastOps.Add(new RalteTec.GeoObjects.Info.TopoOptionItem { OpType = 2, EntiyType = 9, Oid = id, Sfcls = regions });
            }
            net = null;
            return outOids.Count;
        }
        /// <summary>Gives the arc a new shape (its ends stay on its nodes) and rebuilds the regions on both its sides.</summary>
        public bool UpdateArcPos(long selArcID, RalteTec.GeoObjects.Geometry.IGeoLine iGeoLine)
        {
            TopoNet.Arc arc = ArcOf(selArcID);
            List<RalteTec.GeoObjects.Geometry.Dot> pts = iGeoLine != null ? TopoNet.Points(iGeoLine) : null;
            if (arc == null || pts == null || pts.Count < 2)
                return false;
            pts[0] = net.Nodes[arc.From];
            pts[pts.Count - 1] = net.Nodes[arc.To];
            arc.Pts = pts;
            arcCls.Update(arc.ID, new RalteTec.GeoObjects.Geometry.GeoVarLine(ToDots(pts)));
            return Rebuild(arc.Left) & Rebuild(arc.Right);
        }
        /// <summary>Moves a node, with the ends of the arcs that meet there, and rebuilds the regions around it.</summary>
        public bool UpdateNodePos(long sNodeID, RalteTec.GeoObjects.Geometry.Dot dot1)
        {
            if (net == null)
                ConstructTopo();
            int node = (int)sNodeID - 1;
            if (node < 0 || node >= net.Nodes.Count || dot1 == null)
                return false;
            net.Nodes[node] = new RalteTec.GeoObjects.Geometry.Dot(dot1.X, dot1.Y);
            var touched = new HashSet<long>();
            foreach (TopoNet.Arc arc in net.Arcs)
            {
                if (arc.From != node && arc.To != node)
                    continue;
                if (arc.From == node)
                    arc.Pts[0] = net.Nodes[node];
                if (arc.To == node)
                    arc.Pts[arc.Pts.Count - 1] = net.Nodes[node];
                arcCls.Update(arc.ID, new RalteTec.GeoObjects.Geometry.GeoVarLine(ToDots(arc.Pts)));
                touched.Add(arc.Left);
                touched.Add(arc.Right);
            }
            bool ok = true;
            foreach (long region in touched)
                ok &= Rebuild(region);
            return ok;
        }
        public TopoSFCls(SFeatureCls sfCls, SFeatureCls regtopo)
        {
            regions = sfCls;
        }
        public TopoSFCls(SFeatureCls sfCls)
        {
            regions = sfCls;
        }
        /// <summary>Works out the arcs of the regions (which regions lie on each side of each) into the arc class.</summary>
        public void ConstructTopo()
        {
            var rings = new Dictionary<long, List<List<RalteTec.GeoObjects.Geometry.Dot>>>();
            RecordSet set = regions != null ? regions.Select((QueryDef)null) : null;
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
            {
                List<List<RalteTec.GeoObjects.Geometry.Dot>> r = TopoNet.Rings(set.Geometry);
                if (r.Count > 0)
                    rings[set.CurrentID] = r;
            }
            net = TopoNet.FromRegions(rings, tolerance);
            if (arcCls == null)
            {
                arcCls = new SFeatureCls(DataBase.OpenTempDB());
                arcCls.Create("TopoArcs", RalteTec.GeoObjects.GeomType.Line);
            }
            arcCls.Clear();
            arcsById.Clear();
            foreach (TopoNet.Arc arc in net.Arcs)
            {
                arc.ID = arcCls.Append(new RalteTec.GeoObjects.Geometry.GeoVarLine(ToDots(arc.Pts)));
                arcsById[arc.ID] = arc;
            }
        }
        public RalteTec.GeoObjects.Geometry.IGeoLine GetArcPos(long oid)
        {
            TopoNet.Arc arc = ArcOf(oid);
            return arc != null ? new RalteTec.GeoObjects.Geometry.GeoVarLine(ToDots(arc.Pts)) : null;
        }

        private TopoNet.Arc ArcOf(long id)
        {
            if (net == null)
                ConstructTopo();
            TopoNet.Arc arc;
            return arcsById.TryGetValue(id, out arc) ? arc : null;
        }

        // The region's polygon again from its arcs (the callback hears of the change first).
        private bool Rebuild(long region)
        {
            if (region <= 0)
                return true;
            List<List<RalteTec.GeoObjects.Geometry.Dot>> rings = net.RingsOf(region);
            if (rings.Count == 0)
                return false;
            Raise(region, RalteTec.GeoMap.OperationType.Modify);
            return regions.Update(region, TopoNet.Polygon(rings));
        }

        private void Raise(long id, RalteTec.GeoMap.OperationType type)
        {
            if (CallBackEvent != null)
                CallBackEvent(regions, id, (short)type);
        }

        private static RalteTec.GeoObjects.Geometry.Dots ToDots(List<RalteTec.GeoObjects.Geometry.Dot> pts)
        {
            var dots = new RalteTec.GeoObjects.Geometry.Dots();
            foreach (RalteTec.GeoObjects.Geometry.Dot d in pts)
                dots.Append(new RalteTec.GeoObjects.Geometry.Dot(d.X, d.Y));
            return dots;
        }

        // A point inside the ring (beside the middle of its longest edge, on the inner side of an anticlockwise ring).
        private static RalteTec.GeoObjects.Geometry.Dot InnerPoint(List<RalteTec.GeoObjects.Geometry.Dot> ring)
        {
            int best = 1;
            for (int i = 2; i < ring.Count; i++)
            {
                if (TopoNet.Dist(ring[i - 1], ring[i]) > TopoNet.Dist(ring[best - 1], ring[best]))
                    best = i;
            }
            RalteTec.GeoObjects.Geometry.Dot a = ring[best - 1], b = ring[best];
            double len = TopoNet.Dist(a, b);
            if (len <= 0)
                return null;
            double d = len * 1e-3;
            return new RalteTec.GeoObjects.Geometry.Dot((a.X + b.X) / 2 - (b.Y - a.Y) / len * d, (a.Y + b.Y) / 2 + (b.X - a.X) / len * d);
        }
    }
}
