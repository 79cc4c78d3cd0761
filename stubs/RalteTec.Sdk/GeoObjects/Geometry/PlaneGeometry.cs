// Stand-in for the GIS SDK's plane geometry kernel: point-in-ring, segment crossings and ring offsets the geometry classes use.
using System;
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    internal static class PlaneGeometry
    {
        /// <summary>The rings of the polygon: the points of each circle's lines joined, in order.</summary>
        internal static List<List<Dot>> Rings(GeoPolygon polygon)
        {
            var rings = new List<List<Dot>>();
            for (int c = 0; polygon != null && c < polygon.CircleNum; c++)
            {
                var ring = new List<Dot>();
                GeoLines lines = polygon.Get(c);
                for (int l = 0; lines != null && l < lines.Count; l++)
                {
                    Dots d = lines.GetLine(l).Get2Dots();
                    for (int i = 0; i < d.Count; i++)
                        ring.Add(d.GetItem(i));
                }
                if (ring.Count > 0)
                    rings.Add(ring);
            }
            return rings;
        }

        /// <summary>The points (in plan) of a line, point, polygon, set of lines or surface.</summary>
        internal static List<Dot> Points(IGeometry geometry)
        {
            var points = new List<Dot>();
            if (geometry is IGeoLine line)
            {
                Dots3D d = line.Get3Dots();
                for (int i = 0; i < d.Count; i++)
                    points.Add(new Dot(d.GetItem(i).X, d.GetItem(i).Y));
            }
            else if (geometry is GeoPolygon polygon)
            {
                foreach (List<Dot> ring in Rings(polygon))
                    points.AddRange(ring);
            }
            else if (geometry is GeoLines lines)
            {
                for (int l = 0; l < lines.Count; l++)
                    points.AddRange(Points(lines.GetLine(l)));
            }
            else if (geometry is Dot dot)
                points.Add(dot);
            else if (geometry is RalteTec.GeoObjects.Geometry3D.GeoAnySurface surface)
            {
                Dots3D d = surface.GetPoints();
                for (int i = 0; d != null && i < d.Count; i++)
                    points.Add(new Dot(d.GetItem(i).X, d.GetItem(i).Y));
            }
            return points;
        }

        /// <summary>The segments of a geometry (a polygon's rings closed).</summary>
        internal static List<Dot[]> Segments(IGeometry geometry)
        {
            var segments = new List<Dot[]>();
            if (geometry is GeoPolygon polygon)
            {
                foreach (List<Dot> ring in Rings(polygon))
                    for (int i = 0; i < ring.Count; i++)
                        segments.Add(new[] { ring[i], ring[(i + 1) % ring.Count] });
            }
            else if (geometry is GeoLines lines)
            {
                for (int l = 0; l < lines.Count; l++)
                    segments.AddRange(Segments(lines.GetLine(l)));
            }
            else
            {
                List<Dot> points = Points(geometry);
                for (int i = 1; i < points.Count; i++)
                    segments.Add(new[] { points[i - 1], points[i] });
            }
            return segments;
        }

        internal static bool InRing(List<Dot> ring, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                Dot a = ring[i], b = ring[j];
                if ((a.Y > y) != (b.Y > y) && x < (b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>Inside the polygon (even-odd over all its rings, so holes are outside).</summary>
        internal static bool Inside(GeoPolygon polygon, double x, double y)
        {
            bool inside = false;
            foreach (List<Dot> ring in Rings(polygon))
            {
                if (InRing(ring, x, y))
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>Whether the segments a-b and c-d meet (touching counts); where.</summary>
        internal static bool Cross(Dot a, Dot b, Dot c, Dot d, out Dot at)
        {
            at = null;
            double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y;
            double den = rx * sy - ry * sx;
            double scale = Math.Max(1e-12, Math.Abs(rx) + Math.Abs(ry) + Math.Abs(sx) + Math.Abs(sy));
            if (Math.Abs(den) < 1e-12 * scale * scale)
                return false;
            double t = ((c.X - a.X) * sy - (c.Y - a.Y) * sx) / den;
            double u = ((c.X - a.X) * ry - (c.Y - a.Y) * rx) / den;
            const double e = 1e-9;
            if (t < -e || t > 1 + e || u < -e || u > 1 + e)
                return false;
            at = new Dot(a.X + t * rx, a.Y + t * ry);
            return true;
        }

        internal static bool AnyCross(List<Dot[]> first, List<Dot[]> second)
        {
            Dot at;
            foreach (Dot[] s in first)
                foreach (Dot[] t in second)
                    if (Cross(s[0], s[1], t[0], t[1], out at))
                        return true;
            return false;
        }

        /// <summary>The area of a polygon or polygons (the first ring of each outer, the others holes); 0 for other geometry.</summary>
        internal static double Area(IGeometry geometry)
        {
            double area = 0;
            if (geometry is GeoPolygons polygons)
            {
                for (int i = 0; i < polygons.Count; i++)
                    area += Area(polygons[i]);
            }
            else if (geometry is GeoPolygon polygon)
            {
                List<List<Dot>> rings = Rings(polygon);
                for (int i = 0; i < rings.Count; i++)
                    area += (i == 0 ? 1 : -1) * Math.Abs(SignedArea(rings[i]));
            }
            return area;
        }

        /// <summary>The length of a line or set of lines, or the perimeter of a polygon (all its rings); 0 for points.</summary>
        internal static double Length(IGeometry geometry)
        {
            if (geometry is GeoPolygons polygons)
            {
                double sum = 0;
                for (int i = 0; i < polygons.Count; i++)
                    sum += Length(polygons[i]);
                return sum;
            }
            if (!(geometry is IGeoLine) && !(geometry is GeoPolygon) && !(geometry is GeoLines))
                return 0;
            double length = 0;
            foreach (Dot[] s in Segments(geometry))
                length += Math.Sqrt((s[1].X - s[0].X) * (s[1].X - s[0].X) + (s[1].Y - s[0].Y) * (s[1].Y - s[0].Y));
            return length;
        }

        internal static double SignedArea(List<Dot> ring)
        {
            double area = 0;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                area += (ring[j].X * ring[i].Y - ring[i].X * ring[j].Y);
            return area / 2;
        }

        /// <summary>The ring moved outwards (away from its inside) by distance, each point along its corner's bisector.</summary>
        internal static List<Dot> Offset(List<Dot> ring, double distance)
        {
            var pts = new List<Dot>(ring);
            if (pts.Count > 1 && Math.Abs(pts[0].X - pts[pts.Count - 1].X) < 1e-12 && Math.Abs(pts[0].Y - pts[pts.Count - 1].Y) < 1e-12)
                pts.RemoveAt(pts.Count - 1);
            int n = pts.Count;
            var result = new List<Dot>();
            if (n < 3)
                return result;
            double sign = SignedArea(pts) > 0 ? 1 : -1;
            for (int i = 0; i < n; i++)
            {
                Dot prev = pts[(i + n - 1) % n], cur = pts[i], next = pts[(i + 1) % n];
                double n1x, n1y, n2x, n2y;
                Normal(prev, cur, sign, out n1x, out n1y);
                Normal(cur, next, sign, out n2x, out n2y);
                double bx = n1x + n2x, by = n1y + n2y, len = Math.Sqrt(bx * bx + by * by);
                if (len < 1e-12)
                {
                    bx = n1x;
                    by = n1y;
                    len = 1;
                }
                double cos = (bx * n1x + by * n1y) / len;
                double reach = distance / Math.Max(0.25, cos);
                result.Add(new Dot(cur.X + bx / len * reach, cur.Y + by / len * reach));
            }
            result.Add(new Dot(result[0].X, result[0].Y));
            return result;
        }

        // The unit normal of a-b pointing away from the inside of a ring of the given orientation.
        private static void Normal(Dot a, Dot b, double sign, out double nx, out double ny)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
            if (len < 1e-12)
            {
                nx = ny = 0;
                return;
            }
            nx = sign * dy / len;
            ny = -sign * dx / len;
        }

        internal static GeoPolygon Polygon(List<List<Dot>> rings)
        {
            var polygon = new GeoPolygon();
            foreach (List<Dot> ring in rings)
            {
                if (ring.Count < 3)
                    continue;
                var dots = new Dots();
                foreach (Dot d in ring)
                    dots.Append(new Dot(d.X, d.Y));
                var lines = new GeoLines();
                lines.Append(new GeoVarLine(dots));
                polygon.Append(lines);
            }
            return polygon;
        }

        /// <summary>The band within distance of the line: its points shifted to the left, then back along the right.</summary>
        internal static GeoPolygon LineBand(List<Dot> line, double left, double right)
        {
            var ring = new List<Dot>();
            if (line.Count == 0)
                return new GeoPolygon();
            if (line.Count == 1)
                line = new List<Dot> { line[0], new Dot(line[0].X + 1e-9, line[0].Y) };
            left = Math.Max(left, 1e-9);
            right = Math.Max(right, 1e-9);
            for (int side = 0; side < 2; side++)
            {
                double d = side == 0 ? left : -right;
                int n = line.Count;
                for (int k = 0; k < n; k++)
                {
                    int i = side == 0 ? k : n - 1 - k;
                    Dot a = line[Math.Max(0, i - 1)], b = line[Math.Min(n - 1, i + 1)];
                    double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                    if (len < 1e-12)
                        len = 1;
                    ring.Add(new Dot(line[i].X - dy / len * d, line[i].Y + dx / len * d));
                }
            }
            ring.Add(new Dot(ring[0].X, ring[0].Y));
            return Polygon(new List<List<Dot>> { ring });
        }
    }
}
