// Stand-in for the GIS SDK's topology kernel: lines cut into arcs at their crossings, the faces (regions) the arcs
// enclose, and the arcs shared by the regions of a region class (which regions lie left and right of each arc).
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Analysis.SpatialAnalysis
{
    internal sealed class TopoNet
    {
        internal sealed class Arc
        {
            public long ID;
            public List<Dot> Pts;
            public int From, To;
            public long Left, Right;
        }

        internal readonly List<Dot> Nodes = new List<Dot>();
        internal readonly List<Arc> Arcs = new List<Arc>();
        private readonly double tol;

        private TopoNet(double tolerance)
        {
            tol = Math.Max(tolerance, 1e-9);
        }

        /// <summary>The net of the lines: each cut where another line crosses or touches it, ends joined within the tolerance.</summary>
        internal static TopoNet FromLines(IList<List<Dot>> lines, double tolerance)
        {
            var net = new TopoNet(tolerance);
            foreach (List<Dot> piece in Cut(lines, net.tol))
                net.AddArc(piece, 0, 0);
            return net;
        }

        /// <summary>The arcs of the regions (id, rings): boundaries shared by two regions become one arc with a region on each side.</summary>
        internal static TopoNet FromRegions(IDictionary<long, List<List<Dot>>> regions, double tolerance)
        {
            var all = new List<List<Dot>>();
            foreach (var rings in regions.Values)
                foreach (List<Dot> ring in rings)
                {
                    var closed = new List<Dot>(ring);
                    if (closed.Count > 1 && !Same(closed[0], closed[closed.Count - 1], tolerance))
                        closed.Add(closed[0]);
                    all.Add(closed);
                }
            TopoNet net = FromLines(all, tolerance);
            foreach (Arc arc in net.Arcs)
                net.Sides(arc, regions);
            net.MergeChains();
            long id = 1;
            foreach (Arc arc in net.Arcs)
                arc.ID = id++;
            return net;
        }

        private void AddArc(List<Dot> pts, long left, long right)
        {
            if (pts.Count < 2 || Length(pts) <= tol)
                return;
            int from = NodeAt(pts[0]), to = NodeAt(pts[pts.Count - 1]);
            pts[0] = Nodes[from];
            pts[pts.Count - 1] = Nodes[to];
            // The same arc twice (either way round) is kept once.
            foreach (Arc other in Arcs)
            {
                if (SamePath(other.Pts, pts) || SamePath(other.Pts, Reversed(pts)))
                    return;
            }
            Arcs.Add(new Arc { Pts = pts, From = from, To = to, Left = left, Right = right });
        }

        internal int NodeAt(Dot p)
        {
            for (int i = 0; i < Nodes.Count; i++)
            {
                if (Same(Nodes[i], p, tol))
                    return i;
            }
            Nodes.Add(new Dot(p.X, p.Y));
            return Nodes.Count - 1;
        }

        /// <summary>The lines cut at their crossings with each other and with themselves.</summary>
        internal static List<List<Dot>> Cut(IList<List<Dot>> lines, double tol)
        {
            var pieces = new List<List<Dot>>();
            for (int a = 0; a < lines.Count; a++)
            {
                List<Dot> line = lines[a];
                if (line.Count < 2)
                    continue;
                var cuts = new List<double>();
                for (int b = 0; b < lines.Count; b++)
                {
                    List<Dot> other = lines[b];
                    for (int i = 1; i < line.Count; i++)
                        for (int j = 1; j < other.Count; j++)
                        {
                            if (a == b && Math.Abs(i - j) <= 1)
                                continue;
                            Dot at;
                            double len = Dist(line[i - 1], line[i]);
                            if (PlaneGeometry.Cross(line[i - 1], line[i], other[j - 1], other[j], out at))
                                AddCut(cuts, line, i, len > 0 ? Dist(line[i - 1], at) / len : 0, tol);
                            // The other segment's ends lying on this one (touching or overlapping) cut it too.
                            foreach (Dot end in new[] { other[j - 1], other[j] })
                            {
                                double t = Project(line[i - 1], line[i], end, tol);
                                if (t >= 0)
                                    AddCut(cuts, line, i, t, tol);
                            }
                        }
                }
                cuts.Add(0);
                cuts.Add(line.Count - 1);
                cuts.Sort();
                var kept = new List<double>();
                foreach (double c in cuts)
                {
                    if (kept.Count == 0 || Along(line, c) - Along(line, kept[kept.Count - 1]) > tol)
                        kept.Add(c);
                    else if (c == line.Count - 1)
                        kept[kept.Count - 1] = c;
                }
                for (int k = 1; k < kept.Count; k++)
                    pieces.Add(Piece(line, kept[k - 1], kept[k]));
            }
            return pieces;
        }

        // A cut at fraction t of segment i; within the tolerance of a vertex it is taken at the vertex.
        private static void AddCut(List<double> cuts, List<Dot> line, int i, double t, double tol)
        {
            double place = i - 1 + t, vertex = Math.Round(place);
            cuts.Add(Math.Abs(Along(line, place) - Along(line, vertex)) <= tol ? vertex : place);
        }

        // Where the point lies along the segment a-b (0..1) when it is within the tolerance of it, else -1.
        private static double Project(Dot a, Dot b, Dot p, double tol)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            if (len2 <= 0)
                return -1;
            double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2;
            if (t < 0 || t > 1)
                return -1;
            double qx = a.X + t * dx - p.X, qy = a.Y + t * dy - p.Y;
            return qx * qx + qy * qy <= tol * tol ? t : -1;
        }

        // Which regions lie left and right of the arc (tested just beside the middle of its longest segment).
        private void Sides(Arc arc, IDictionary<long, List<List<Dot>>> regions)
        {
            int best = 1;
            for (int i = 2; i < arc.Pts.Count; i++)
            {
                if (Dist(arc.Pts[i - 1], arc.Pts[i]) > Dist(arc.Pts[best - 1], arc.Pts[best]))
                    best = i;
            }
            Dot a = arc.Pts[best - 1], b = arc.Pts[best];
            double len = Math.Max(Dist(a, b), 1e-12), d = Math.Min(len / 4, Math.Max(tol * 10, len * 1e-4));
            double mx = (a.X + b.X) / 2, my = (a.Y + b.Y) / 2, nx = -(b.Y - a.Y) / len, ny = (b.X - a.X) / len;
            arc.Left = RegionAt(regions, mx + nx * d, my + ny * d);
            arc.Right = RegionAt(regions, mx - nx * d, my - ny * d);
        }

        private static long RegionAt(IDictionary<long, List<List<Dot>>> regions, double x, double y)
        {
            foreach (var pair in regions)
            {
                bool inside = false;
                foreach (List<Dot> ring in pair.Value)
                {
                    if (PlaneGeometry.InRing(ring, x, y))
                        inside = !inside;
                }
                if (inside)
                    return pair.Key;
            }
            return 0;
        }

        // Joins arcs that meet at a node no other arc touches and have the same regions on their sides.
        private void MergeChains()
        {
            bool merged = true;
            while (merged)
            {
                merged = false;
                for (int n = 0; n < Nodes.Count && !merged; n++)
                {
                    List<Arc> ends = Arcs.Where(a => a.From == n || a.To == n).ToList();
                    if (ends.Count != 2 || ends[0] == ends[1])
                        continue;
                    Arc p = ends[0], q = ends[1];
                    if (p.To != n)
                        Reverse(p);
                    if (q.From != n)
                        Reverse(q);
                    if (p.Left != q.Left || p.Right != q.Right)
                        continue;
                    p.Pts.AddRange(q.Pts.Skip(1));
                    p.To = q.To;
                    Arcs.Remove(q);
                    merged = true;
                }
            }
        }

        internal static void Reverse(Arc arc)
        {
            arc.Pts.Reverse();
            int t = arc.From;
            arc.From = arc.To;
            arc.To = t;
            long r = arc.Left;
            arc.Left = arc.Right;
            arc.Right = r;
        }

        /// <summary>The rings of the region from its arcs, each arc turned so the region lies on its left (outer rings anticlockwise).</summary>
        internal List<List<Dot>> RingsOf(long region)
        {
            var parts = new List<List<Dot>>();
            var starts = new List<int>();
            var ends = new List<int>();
            foreach (Arc arc in Arcs)
            {
                if (arc.Left == region)
                {
                    parts.Add(new List<Dot>(arc.Pts));
                    starts.Add(arc.From);
                    ends.Add(arc.To);
                }
                if (arc.Right == region)
                {
                    parts.Add(Reversed(arc.Pts));
                    starts.Add(arc.To);
                    ends.Add(arc.From);
                }
            }
            var rings = new List<List<Dot>>();
            var used = new bool[parts.Count];
            for (int s = 0; s < parts.Count; s++)
            {
                if (used[s])
                    continue;
                used[s] = true;
                var ring = new List<Dot>(parts[s]);
                int at = ends[s];
                while (at != starts[s])
                {
                    int next = -1;
                    for (int k = 0; k < parts.Count; k++)
                    {
                        if (!used[k] && starts[k] == at)
                        {
                            next = k;
                            break;
                        }
                    }
                    if (next < 0)
                        break;
                    used[next] = true;
                    ring.AddRange(parts[next].Skip(1));
                    at = ends[next];
                }
                if (ring.Count >= 4)
                    rings.Add(ring);
            }
            rings.Sort((x, y) => Math.Abs(PlaneGeometry.SignedArea(y)).CompareTo(Math.Abs(PlaneGeometry.SignedArea(x))));
            return rings;
        }

        /// <summary>The bounded faces the arcs enclose (arcs with a free end left out), as anticlockwise closed rings.</summary>
        internal List<List<Dot>> Faces()
        {
            var arcs = new List<Arc>(Arcs);
            // Arcs hanging from a node no other arc reaches enclose nothing.
            bool pruned = true;
            while (pruned)
            {
                pruned = false;
                foreach (Arc arc in arcs.ToList())
                {
                    if (arc.From == arc.To)
                        continue;
                    if (arcs.Count(a => a.From == arc.From || a.To == arc.From) == 1 || arcs.Count(a => a.From == arc.To || a.To == arc.To) == 1)
                    {
                        arcs.Remove(arc);
                        pruned = true;
                    }
                }
            }
            // The half-arcs leaving each node, by the direction they leave in.
            var outgoing = new Dictionary<int, List<Tuple<Arc, bool>>>();
            foreach (Arc arc in arcs)
            {
                Out(outgoing, arc.From).Add(Tuple.Create(arc, true));
                Out(outgoing, arc.To).Add(Tuple.Create(arc, false));
            }
            foreach (var pair in outgoing)
                pair.Value.Sort((x, y) => Angle(x).CompareTo(Angle(y)));
            var seen = new HashSet<Tuple<Arc, bool>>();
            var faces = new List<List<Dot>>();
            foreach (var pair in outgoing)
                foreach (Tuple<Arc, bool> start in pair.Value)
                {
                    if (seen.Contains(start))
                        continue;
                    var ring = new List<Dot>();
                    Tuple<Arc, bool> half = start;
                    int guard = 0;
                    while (half != null && !seen.Contains(half) && guard++ < 100000)
                    {
                        seen.Add(half);
                        List<Dot> pts = half.Item2 ? half.Item1.Pts : Reversed(half.Item1.Pts);
                        ring.AddRange(ring.Count == 0 ? pts : pts.Skip(1));
                        int at = half.Item2 ? half.Item1.To : half.Item1.From;
                        List<Tuple<Arc, bool>> around = outgoing[at];
                        int back = around.FindIndex(h => h.Item1 == half.Item1 && h.Item2 != half.Item2);
                        if (back < 0)
                            back = around.FindIndex(h => h.Item1 == half.Item1);
                        half = around[(back - 1 + around.Count) % around.Count];
                    }
                    if (ring.Count >= 4 && PlaneGeometry.SignedArea(ring) > tol * tol)
                        faces.Add(ring);
                }
            return faces;
        }

        private static List<Tuple<Arc, bool>> Out(Dictionary<int, List<Tuple<Arc, bool>>> outgoing, int node)
        {
            List<Tuple<Arc, bool>> list;
            if (!outgoing.TryGetValue(node, out list))
                outgoing[node] = list = new List<Tuple<Arc, bool>>();
            return list;
        }

        private static double Angle(Tuple<Arc, bool> half)
        {
            List<Dot> pts = half.Item1.Pts;
            Dot a = half.Item2 ? pts[0] : pts[pts.Count - 1], b = half.Item2 ? pts[1] : pts[pts.Count - 2];
            return Math.Atan2(b.Y - a.Y, b.X - a.X);
        }

        internal static List<Dot> Reversed(List<Dot> pts)
        {
            var r = new List<Dot>(pts);
            r.Reverse();
            return r;
        }

        private bool SamePath(List<Dot> a, List<Dot> b)
        {
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (!Same(a[i], b[i], tol))
                    return false;
            }
            return true;
        }

        internal static bool Same(Dot a, Dot b, double tol)
        {
            return Math.Abs(a.X - b.X) <= tol && Math.Abs(a.Y - b.Y) <= tol;
        }

        internal static double Dist(Dot a, Dot b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        internal static double Length(List<Dot> pts)
        {
            double len = 0;
            for (int i = 1; i < pts.Count; i++)
                len += Dist(pts[i - 1], pts[i]);
            return len;
        }

        // The length along the line up to a place (segment index + fraction).
        private static double Along(List<Dot> pts, double place)
        {
            double len = 0;
            for (int i = 1; i < pts.Count; i++)
            {
                double seg = Dist(pts[i - 1], pts[i]);
                if (place >= i)
                    len += seg;
                else
                {
                    len += seg * Math.Max(0, place - (i - 1));
                    break;
                }
            }
            return len;
        }

        private static Dot At(List<Dot> pts, double place)
        {
            int i = Math.Min(pts.Count - 2, (int)Math.Floor(place));
            double t = place - i;
            return new Dot(pts[i].X + t * (pts[i + 1].X - pts[i].X), pts[i].Y + t * (pts[i + 1].Y - pts[i].Y));
        }

        private static List<Dot> Piece(List<Dot> pts, double from, double to)
        {
            var piece = new List<Dot> { At(pts, from) };
            for (int i = (int)Math.Floor(from) + 1; i < to; i++)
            {
                if (Dist(piece[piece.Count - 1], pts[i]) > 1e-12)
                    piece.Add(new Dot(pts[i].X, pts[i].Y));
            }
            Dot end = At(pts, to);
            if (piece.Count == 1 || Dist(piece[piece.Count - 1], end) > 1e-12)
                piece.Add(end);
            return piece;
        }

        /// <summary>The rings of a polygon geometry (a region feature).</summary>
        internal static List<List<Dot>> Rings(IGeometry geometry)
        {
            return geometry is GeoPolygon polygon ? PlaneGeometry.Rings(polygon) : new List<List<Dot>>();
        }

        /// <summary>The points of a line geometry in the plane.</summary>
        internal static List<Dot> Points(IGeometry geometry)
        {
            return PlaneGeometry.Points(geometry);
        }

        internal static GeoPolygon Polygon(List<List<Dot>> rings)
        {
            return PlaneGeometry.Polygon(rings);
        }
    }
}
