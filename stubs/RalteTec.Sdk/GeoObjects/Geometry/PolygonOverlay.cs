// Stand-in for the GIS SDK's polygon overlay kernel: union, intersection, difference and symmetric difference of regions.
using System;
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    /// <summary>
    /// Boolean overlay of two regions (each a polygon or polygons; inside is even-odd over all rings, so holes count).
    /// Every edge of both is cut where the other's boundary meets it; a cut edge stays in the result's boundary when the
    /// result holds the area on one side of it and not on the other, turned so the result lies on its left. The kept edges
    /// are joined into rings: anticlockwise rings are outer rings, clockwise ones holes of the smallest outer ring holding them.
    /// </summary>
    internal static class PolygonOverlay
    {
        internal static IGeometry Union(IGeometry a, IGeometry b)
        {
            return Overlay(a, b, (x, y) => x || y);
        }

        internal static IGeometry Intersection(IGeometry a, IGeometry b)
        {
            return Overlay(a, b, (x, y) => x && y);
        }

        internal static IGeometry Difference(IGeometry a, IGeometry b)
        {
            return Overlay(a, b, (x, y) => x && !y);
        }

        internal static IGeometry SymmetricDifference(IGeometry a, IGeometry b)
        {
            return Overlay(a, b, (x, y) => x != y);
        }

        /// <summary>The regions the rule keeps: one GeoPolygon, or GeoPolygons when there are none or several.</summary>
        internal static IGeometry Overlay(IGeometry a, IGeometry b, Func<bool, bool, bool> rule)
        {
            List<List<Dot>> ringsA = Rings(a), ringsB = Rings(b);
            List<GeoPolygon> parts = Build(ringsA, ringsB, rule);
            if (parts.Count == 1)
                return parts[0];
            var polygons = new GeoPolygons();
            foreach (GeoPolygon part in parts)
                polygons.Append(part);
            return polygons;
        }

        /// <summary>The rings of a polygon or polygons, without the closing point or repeated points.</summary>
        internal static List<List<Dot>> Rings(IGeometry geometry)
        {
            var rings = new List<List<Dot>>();
            var polygons = new List<GeoPolygon>();
            if (geometry is GeoPolygon polygon)
                polygons.Add(polygon);
            else if (geometry is GeoPolygons many)
                for (int i = 0; i < many.Count; i++)
                    polygons.Add(many[i]);
            foreach (GeoPolygon p in polygons)
            {
                foreach (List<Dot> ring in PlaneGeometry.Rings(p))
                {
                    var clean = new List<Dot>();
                    foreach (Dot d in ring)
                        if (clean.Count == 0 || !Same(clean[clean.Count - 1], d, 0))
                            clean.Add(new Dot(d.X, d.Y));
                    while (clean.Count > 1 && Same(clean[0], clean[clean.Count - 1], 0))
                        clean.RemoveAt(clean.Count - 1);
                    if (clean.Count >= 3)
                        rings.Add(clean);
                }
            }
            return rings;
        }

        private static bool Same(Dot a, Dot b, double eps)
        {
            return Math.Abs(a.X - b.X) <= eps && Math.Abs(a.Y - b.Y) <= eps;
        }

        private static bool InSet(List<List<Dot>> rings, double x, double y)
        {
            bool inside = false;
            foreach (List<Dot> ring in rings)
                if (PlaneGeometry.InRing(ring, x, y))
                    inside = !inside;
            return inside;
        }

        private static List<GeoPolygon> Build(List<List<Dot>> ringsA, List<List<Dot>> ringsB, Func<bool, bool, bool> rule)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            var all = new List<List<Dot>>(ringsA);
            all.AddRange(ringsB);
            foreach (List<Dot> ring in all)
                foreach (Dot d in ring)
                {
                    minX = Math.Min(minX, d.X); minY = Math.Min(minY, d.Y);
                    maxX = Math.Max(maxX, d.X); maxY = Math.Max(maxY, d.Y);
                }
            var result = new List<GeoPolygon>();
            if (minX > maxX)
                return result;
            double scale = Math.Max(1, Math.Max(maxX - minX, maxY - minY));
            double eps = 1e-9 * scale, offset = 1e-7 * scale;

            // Every edge of both regions, as [from, to].
            var edges = new List<Dot[]>();
            var owner = new List<int>();
            for (int s = 0; s < 2; s++)
                foreach (List<Dot> ring in s == 0 ? ringsA : ringsB)
                    for (int i = 0; i < ring.Count; i++)
                    {
                        edges.Add(new[] { ring[i], ring[(i + 1) % ring.Count] });
                        owner.Add(s);
                    }

            // Cut each edge at the points where an edge of the other region crosses or touches it.
            var pool = new List<Dot>();
            var pieces = new Dictionary<long, int[]>();
            for (int e = 0; e < edges.Count; e++)
            {
                Dot p = edges[e][0], q = edges[e][1];
                double dx = q.X - p.X, dy = q.Y - p.Y, len2 = dx * dx + dy * dy;
                if (len2 <= eps * eps)
                    continue;
                var cuts = new List<double> { 0, 1 };
                for (int f = 0; f < edges.Count; f++)
                {
                    if (owner[f] == owner[e])
                        continue;
                    Dot at;
                    if (PlaneGeometry.Cross(p, q, edges[f][0], edges[f][1], out at))
                        cuts.Add(((at.X - p.X) * dx + (at.Y - p.Y) * dy) / len2);
                    foreach (Dot v in edges[f])
                    {
                        double t = ((v.X - p.X) * dx + (v.Y - p.Y) * dy) / len2;
                        double cx = p.X + t * dx - v.X, cy = p.Y + t * dy - v.Y;
                        if (t > 0 && t < 1 && cx * cx + cy * cy <= eps * eps)
                            cuts.Add(t);
                    }
                }
                cuts.Sort();
                int last = -1;
                foreach (double t in cuts)
                {
                    double c = Math.Max(0, Math.Min(1, t));
                    int id = PoolIndex(pool, new Dot(p.X + c * dx, p.Y + c * dy), eps);
                    if (last >= 0 && id != last)
                    {
                        long key = Math.Min(last, id) * 1000000007L + Math.Max(last, id);
                        if (!pieces.ContainsKey(key))
                            pieces[key] = new[] { last, id };
                    }
                    last = id;
                }
            }

            // Keep the pieces with the result on one side only, turned so the result lies on the left.
            var outgoing = new Dictionary<int, List<int[]>>();
            foreach (int[] piece in pieces.Values)
            {
                Dot u = pool[piece[0]], v = pool[piece[1]];
                double dx = v.X - u.X, dy = v.Y - u.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double mx = (u.X + v.X) / 2, my = (u.Y + v.Y) / 2, nx = -dy / len * offset, ny = dx / len * offset;
                bool left = rule(InSet(ringsA, mx + nx, my + ny), InSet(ringsB, mx + nx, my + ny));
                bool right = rule(InSet(ringsA, mx - nx, my - ny), InSet(ringsB, mx - nx, my - ny));
                if (left == right)
                    continue;
                int[] kept = left ? piece : new[] { piece[1], piece[0] };
                if (!outgoing.ContainsKey(kept[0]))
                    outgoing[kept[0]] = new List<int[]>();
                outgoing[kept[0]].Add(kept);
            }

            // Join the kept pieces into rings: at a vertex take the first unused piece clockwise from the way back.
            var rings = new List<List<Dot>>();
            foreach (int start in new List<int>(outgoing.Keys))
            {
                while (outgoing[start].Count > 0)
                {
                    int[] edge = outgoing[start][0];
                    outgoing[start].RemoveAt(0);
                    var ring = new List<int> { edge[0] };
                    while (edge[1] != start && outgoing.ContainsKey(edge[1]) && outgoing[edge[1]].Count > 0)
                    {
                        List<int[]> next = outgoing[edge[1]];
                        Dot from = pool[edge[0]], at = pool[edge[1]];
                        double back = Math.Atan2(from.Y - at.Y, from.X - at.X);
                        int best = 0;
                        double bestTurn = double.MaxValue;
                        for (int k = 0; k < next.Count; k++)
                        {
                            Dot to = pool[next[k][1]];
                            double turn = back - Math.Atan2(to.Y - at.Y, to.X - at.X);
                            while (turn <= 0)
                                turn += 2 * Math.PI;
                            if (turn < bestTurn)
                            {
                                bestTurn = turn;
                                best = k;
                            }
                        }
                        ring.Add(edge[1]);
                        edge = next[best];
                        next.RemoveAt(best);
                    }
                    var dots = new List<Dot>();
                    foreach (int id in ring)
                        dots.Add(pool[id]);
                    dots = DropStraight(dots, eps);
                    if (dots.Count >= 3 && Math.Abs(PlaneGeometry.SignedArea(dots)) > eps * scale)
                        rings.Add(dots);
                }
            }

            // Anticlockwise rings are outer rings; each clockwise ring is a hole of the smallest outer ring holding it.
            var outers = rings.FindAll(r => PlaneGeometry.SignedArea(r) > 0);
            var holes = new List<List<Dot>>[outers.Count];
            for (int i = 0; i < outers.Count; i++)
                holes[i] = new List<List<Dot>>();
            foreach (List<Dot> hole in rings.FindAll(r => PlaneGeometry.SignedArea(r) < 0))
            {
                // A point just to the right of the hole's first edge lies in the region around it.
                Dot u = hole[0], v = hole[1];
                double dx = v.X - u.X, dy = v.Y - u.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double px = (u.X + v.X) / 2 + dy / len * offset, py = (u.Y + v.Y) / 2 - dx / len * offset;
                int holder = -1;
                for (int i = 0; i < outers.Count; i++)
                    if (PlaneGeometry.InRing(outers[i], px, py) && (holder < 0 || PlaneGeometry.SignedArea(outers[i]) < PlaneGeometry.SignedArea(outers[holder])))
                        holder = i;
                if (holder >= 0)
                    holes[holder].Add(hole);
            }
            for (int i = 0; i < outers.Count; i++)
            {
                var closed = new List<List<Dot>>();
                holes[i].Insert(0, outers[i]);
                foreach (List<Dot> ring in holes[i])
                {
                    var r = new List<Dot>(ring);
                    r.Add(new Dot(ring[0].X, ring[0].Y));
                    closed.Add(r);
                }
                result.Add(PlaneGeometry.Polygon(closed));
            }
            return result;
        }

        private static int PoolIndex(List<Dot> pool, Dot dot, double eps)
        {
            for (int i = 0; i < pool.Count; i++)
                if (Same(pool[i], dot, eps))
                    return i;
            pool.Add(dot);
            return pool.Count - 1;
        }

        /// <summary>The ring without the points that lie on the straight line between their neighbours.</summary>
        private static List<Dot> DropStraight(List<Dot> ring, double eps)
        {
            var pts = new List<Dot>(ring);
            bool removed = true;
            while (removed && pts.Count > 3)
            {
                removed = false;
                for (int i = 0; i < pts.Count && pts.Count > 3; i++)
                {
                    Dot a = pts[(i + pts.Count - 1) % pts.Count], b = pts[i], c = pts[(i + 1) % pts.Count];
                    double cross = (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);
                    double dot = (b.X - a.X) * (c.X - b.X) + (b.Y - a.Y) * (c.Y - b.Y);
                    double len = Math.Sqrt((c.X - a.X) * (c.X - a.X) + (c.Y - a.Y) * (c.Y - a.Y));
                    if (Math.Abs(cross) <= eps * Math.Max(len, eps) && dot >= 0)
                    {
                        pts.RemoveAt(i);
                        removed = true;
                        i--;
                    }
                }
            }
            return pts;
        }
    }
}
