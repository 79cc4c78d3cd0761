// Stand-in for the GIS SDK's GIS arithmetic helpers: plane geometry on points and polylines (angles in radians), and the
// length and area on the ground of points of a geographic reference, on its ellipsoid.
using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap.EditUtility
{
    public static class GisMath
    {
        /// <summary>Metres per degree of longitude at the equator of the reference's ellipsoid (WGS84 when none is given).</summary>
        public static double GetDegreeToMeterVal(SRefData sref)
        {
            const double equatorRadius = 6378137.0;
            return 2 * System.Math.PI * equatorRadius / 360.0;
        }

        /// <summary>Metres on the ground between two points of a geographic reference (in its angle unit): the geodesic on its
        /// ellipsoid, by Vincenty's inverse formula.</summary>
        public static double GetGeodesicDistance(SRefData sref, Dot p1, Dot p2)
        {
            double[] e = SRefUnitScale.Ellipsoid(sref.Spheroid);
            double k = SRefUnitScale.Factor(sref.AngUnit) * Math.PI / 180, f = e[1], b = e[0] * (1 - f), l = (p2.X - p1.X) * k, lambda = l;
            double u1 = Math.Atan((1 - f) * Math.Tan(p1.Y * k)), u2 = Math.Atan((1 - f) * Math.Tan(p2.Y * k));
            double sinS = 0, cosS = 1, sigma = 0, cos2A = 1, cos2M = 0;
            for (int i = 0; i < 200; i++)
            {
                sinS = Math.Sqrt(Math.Pow(Math.Cos(u2) * Math.Sin(lambda), 2) + Math.Pow(Math.Cos(u1) * Math.Sin(u2) - Math.Sin(u1) * Math.Cos(u2) * Math.Cos(lambda), 2));
                if (sinS == 0)
                    return 0;
                cosS = Math.Sin(u1) * Math.Sin(u2) + Math.Cos(u1) * Math.Cos(u2) * Math.Cos(lambda);
                sigma = Math.Atan2(sinS, cosS);
                double sinA = Math.Cos(u1) * Math.Cos(u2) * Math.Sin(lambda) / sinS;
                cos2A = 1 - sinA * sinA;
                cos2M = cos2A == 0 ? 0 : cosS - 2 * Math.Sin(u1) * Math.Sin(u2) / cos2A;
                double c = f / 16 * cos2A * (4 + f * (4 - 3 * cos2A)), last = lambda;
                lambda = l + (1 - c) * f * sinA * (sigma + c * sinS * (cos2M + c * cosS * (2 * cos2M * cos2M - 1)));
                if (Math.Abs(lambda - last) < 1e-13)
                    break;
            }
            double uu = cos2A * (e[0] * e[0] - b * b) / (b * b);
            double aa = 1 + uu / 16384 * (4096 + uu * (-768 + uu * (320 - 175 * uu))), bb = uu / 1024 * (256 + uu * (-128 + uu * (74 - 47 * uu)));
            double ds = bb * sinS * (cos2M + bb / 4 * (cosS * (2 * cos2M * cos2M - 1) - bb / 6 * cos2M * (4 * sinS * sinS - 3) * (4 * cos2M * cos2M - 3)));
            return b * aa * (sigma - ds);
        }

        /// <summary>Square metres on the ground inside a ring of points of a geographic reference (in its angle unit), its edges
        /// straight in longitude and latitude as the map draws them: the ring in the cylindrical equal-area projection of the
        /// reference's ellipsoid (x = a * longitude, y = a * q(latitude) / 2), each edge integrated by Simpson's rule.</summary>
        public static double GetEllipsoidArea(SRefData sref, Dots ring)
        {
            double[] el = SRefUnitScale.Ellipsoid(sref.Spheroid);
            double k = SRefUnitScale.Factor(sref.AngUnit) * Math.PI / 180, e2 = 2 * el[1] - el[1] * el[1], e = Math.Sqrt(e2), sum = 0;
            Func<double, double> q = lat => (1 - e2) * (Math.Sin(lat) / (1 - e2 * Math.Sin(lat) * Math.Sin(lat)) - Math.Log((1 - e * Math.Sin(lat)) / (1 + e * Math.Sin(lat))) / (2 * e));
            int n = ring == null ? 0 : ring.Count;
            for (int i = 0; i < n; i++)
            {
                Dot p1 = ring.GetItem(i), p2 = ring.GetItem((i + 1) % n);
                double mean = 0;
                for (int j = 0; j <= 16; j++)
                    mean += (j == 0 || j == 16 ? 1 : j % 2 == 1 ? 4 : 2) * q((p1.Y + (p2.Y - p1.Y) * j / 16) * k) / 48;
                sum += (p2.X - p1.X) * k * mean;
            }
            return Math.Abs(sum) * el[0] * el[0] / 2;
        }

        /// <summary>The number of crossings between non-adjacent segments of the polyline; each crossing point is kept in crossStruct (one per segment index).</summary>
        public static int ArcSelfCross(Dots dotsTemp, ref CrossStruct[] crossStruct)
        {
            int n = dotsTemp == null ? 0 : dotsTemp.Count;
            bool closed = n > 3 && dotsTemp.GetItem(0).X == dotsTemp.GetItem(n - 1).X && dotsTemp.GetItem(0).Y == dotsTemp.GetItem(n - 1).Y;
            int count = 0;
            for (int i = 0; i + 1 < n; i++)
                for (int j = i + 2; j + 1 < n; j++)
                {
                    if (closed && i == 0 && j + 1 == n - 1)
                        continue;
                    Dot cross;
                    if (CalTwoSegmentIntersectionFromDots2(dotsTemp.GetItem(i), dotsTemp.GetItem(i + 1), dotsTemp.GetItem(j), dotsTemp.GetItem(j + 1), out cross) > 0)
                    {
                        count++;
                        if (crossStruct != null && i < crossStruct.Length && crossStruct[i] != null)
                            crossStruct[i].Cross = cross;
                    }
                }
            return count;
        }

        /// <summary>The mean segment length of the polyline (0 for fewer than two points).</summary>
        public static double CaculateTMDis(Dots newArcDts)
        {
            if (newArcDts == null || newArcDts.Count < 2)
                return 0;
            double sum = 0;
            for (int i = 1; i < newArcDts.Count; i++)
                sum += Distance(newArcDts.GetItem(i - 1), newArcDts.GetItem(i));
            return sum / (newArcDts.Count - 1);
        }

        /// <summary>The direction from the centre to the point, in [0, 2π).</summary>
        public static double Cal_2PIAngle(Dot dotCenter, Dot orgDot)
        {
            double a = Math.Atan2(orgDot.Y - dotCenter.Y, orgDot.X - dotCenter.X);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>The circle through three points: centre, start angle, swing (signed by the turn) and radius.</summary>
        public static void CalArcParam(Dot dot, Dot secendDot, Dot dot3, out Dot center, out double startAngle, out double swingAngle, out double roundRadius, out bool clockWise)
        {
            double ax = dot.X, ay = dot.Y, bx = secendDot.X, by = secendDot.Y, cx = dot3.X, cy = dot3.Y;
            double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
            if (Math.Abs(d) < 1e-12)
            {
                center = new Dot((ax + cx) / 2, (ay + cy) / 2);
                roundRadius = Distance(dot, dot3) / 2;
                startAngle = Cal_2PIAngle(center, dot);
                swingAngle = Math.PI;
                clockWise = false;
                return;
            }
            double ux = ((ax * ax + ay * ay) * (by - cy) + (bx * bx + by * by) * (cy - ay) + (cx * cx + cy * cy) * (ay - by)) / d;
            double uy = ((ax * ax + ay * ay) * (cx - bx) + (bx * bx + by * by) * (ax - cx) + (cx * cx + cy * cy) * (bx - ax)) / d;
            center = new Dot(ux, uy);
            roundRadius = Distance(center, dot);
            startAngle = Cal_2PIAngle(center, dot);
            double a2 = Cal_2PIAngle(center, secendDot), a3 = Cal_2PIAngle(center, dot3);
            double ccw3 = Norm(a3 - startAngle), ccw2 = Norm(a2 - startAngle);
            clockWise = ccw2 > ccw3;
            swingAngle = clockWise ? 2 * Math.PI - ccw3 : ccw3;
        }

        /// <summary>1 and the crossing point when the two segments cross, else 0.</summary>
        public static int CalTwoSegmentIntersectionFromDots2(Dot dt1, Dot dt2, Dot dbStart, Dot dbEnd, out Dot dtCross)
        {
            double x = 0, y = 0;
            bool ok = LineCrossCom(dt1.X, dt1.Y, dt2.X, dt2.Y, dbStart.X, dbStart.Y, dbEnd.X, dbEnd.Y, ref x, ref y);
            dtCross = ok ? new Dot(x, y) : null;
            return ok ? 1 : 0;
        }

        /// <summary>The direction from the anchor to the point, in (-π, π].</summary>
        public static void ComputeAngle(Dot lAnchorDot, Dot mouseDownDot, out double tanAngle)
        {
            tanAngle = Math.Atan2(mouseDownDot.Y - lAnchorDot.Y, mouseDownDot.X - lAnchorDot.X);
        }

        /// <summary>The distance from (inX,inY) to the infinite line through the two points.</summary>
        public static double DisOfPt2Line(double x, double y, double x3, double y4, double inX, double inY)
        {
            double len = Math.Sqrt((x3 - x) * (x3 - x) + (y4 - y) * (y4 - y));
            if (len == 0)
                return DistanceOf2Pnt(x, y, inX, inY);
            return Math.Abs((x3 - x) * (y - inY) - (x - inX) * (y4 - y)) / len;
        }

        /// <summary>The distance from (x5,y6) to the segment between the two first points.</summary>
        public static double DisOfPt2Segment(double x, double y, double x3, double y4, double x5, double y6)
        {
            double vx = x3 - x, vy = y4 - y, len2 = vx * vx + vy * vy;
            double k = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x5 - x) * vx + (y6 - y) * vy) / len2));
            return DistanceOf2Pnt(x + k * vx, y + k * vy, x5, y6);
        }

        /// <summary>Points along an arc of the circle, one every few degrees (the step is the radius given first when numeric).</summary>
        public static Dots DisperseArc(object smoothRadius, Dot center, double roundRadius, double startAngle, double swingAngle, bool clockWise)
        {
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(swingAngle) / (Math.PI / 36)));
            var dots = new Dots();
            for (int i = 0; i <= n; i++)
            {
                double a = startAngle + (clockWise ? -1 : 1) * Math.Abs(swingAngle) * i / n;
                dots.Append(center.X + roundRadius * Math.Cos(a), center.Y + roundRadius * Math.Sin(a));
            }
            return dots;
        }

        public static double DistanceOf2Pnt(double x, double y, double x3, double y4)
        {
            return Math.Sqrt((x3 - x) * (x3 - x) + (y4 - y) * (y4 - y));
        }

        /// <summary>The foot of the perpendicular from the third point to the line through the first two; 1 when it falls on the segment.</summary>
        public static int GetAVectDot(Dot tempdot1, Dot tempdot2, Dot tempdot3, out Dot tempdot4)
        {
            double vx = tempdot2.X - tempdot1.X, vy = tempdot2.Y - tempdot1.Y, len2 = vx * vx + vy * vy;
            double k = len2 == 0 ? 0 : ((tempdot3.X - tempdot1.X) * vx + (tempdot3.Y - tempdot1.Y) * vy) / len2;
            tempdot4 = new Dot(tempdot1.X + k * vx, tempdot1.Y + k * vy);
            return k >= 0 && k <= 1 ? 1 : 0;
        }

        /// <summary>The point at the distance from the first point towards the second; false when the segment is shorter.</summary>
        public static bool GetDotByDistance(double x, double y, double x3, double y4, double sumLength, ref double x6, ref double y7)
        {
            double len = DistanceOf2Pnt(x, y, x3, y4);
            if (len == 0 || sumLength < 0 || sumLength > len)
                return false;
            x6 = x + (x3 - x) * sumLength / len;
            y7 = y + (y4 - y) * sumLength / len;
            return true;
        }

        /// <summary>The bounding rectangle (window-independent, layer units) of a point or annotation, and that rectangle as a region.</summary>
        public static void GetPntOrAnnRange(MapLayer layer, long oid, Transformation trans, ref Rect r, ref GeoPolygon geoReg)
        {
            var cls = layer == null ? null : layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
            IGeometry geometry = cls == null ? null : cls.GetGeometry(oid);
            if (geometry == null)
                return;
            r = geometry.CalRect();
            if (r == null)
                return;
            var ring = new Dots3D();
            ring.Append(r.XMin, r.YMin, 0);
            ring.Append(r.XMax, r.YMin, 0);
            ring.Append(r.XMax, r.YMax, 0);
            ring.Append(r.XMin, r.YMax, 0);
            ring.Append(r.XMin, r.YMin, 0);
            var lines = new GeoLines();
            lines.Append(new GeoVarLine(ring));
            geoReg = new GeoPolygon();
            geoReg.Append(lines);
        }

        /// <summary>Whether the point lies within the radius of the segment.</summary>
        public static bool IsPntOnSegment(Dot dt, Dot dt0, Dot dt1, double radius)
        {
            return DisOfPt2Segment(dt0.X, dt0.Y, dt1.X, dt1.Y, dt.X, dt.Y) <= radius;
        }

        /// <summary>Whether segment (x,y)-(x3,y4) crosses segment (x5,y6)-(x7,y8); the crossing point in dx,dy.</summary>
        public static bool LineCrossCom(double x, double y, double x3, double y4, double x5, double y6, double x7, double y8, ref double dx, ref double dy)
        {
            double rx = x3 - x, ry = y4 - y, sx = x7 - x5, sy = y8 - y6;
            double den = rx * sy - ry * sx;
            if (Math.Abs(den) < 1e-15)
                return false;
            double t = ((x5 - x) * sy - (y6 - y) * sx) / den;
            double u = ((x5 - x) * ry - (y6 - y) * rx) / den;
            const double eps = 1e-12;
            if (t < -eps || t > 1 + eps || u < -eps || u > 1 + eps)
                return false;
            dx = x + t * rx;
            dy = y + t * ry;
            return true;
        }

        /// <summary>The polyline shifted sideways by the distance (to the left of its direction when bDirect, else to the right).</summary>
        public static void ParallelLine(Dots dts, out Dots newdts, double arg3, bool bDirect)
        {
            newdts = new Dots();
            int n = dts == null ? 0 : dts.Count;
            double d = bDirect ? arg3 : -arg3;
            for (int i = 0; i < n; i++)
            {
                Dot p = dts.GetItem(i);
                double nx = 0, ny = 0;
                int k = 0;
                if (i > 0)
                {
                    Normal(dts.GetItem(i - 1), p, ref nx, ref ny);
                    k++;
                }
                if (i + 1 < n)
                {
                    Normal(p, dts.GetItem(i + 1), ref nx, ref ny);
                    k++;
                }
                double len = Math.Sqrt(nx * nx + ny * ny);
                if (len > 0)
                {
                    nx /= len;
                    ny /= len;
                }
                newdts.Append(p.X + nx * d, p.Y + ny * d);
            }
        }

        /// <summary>Rotates (x1,y1) about (x,y) by the angle (radians, counter-clockwise).</summary>
        public static void RotateDot(ref double x1, ref double y1, double x, double y, double rAngle)
        {
            double cos = Math.Cos(rAngle), sin = Math.Sin(rAngle), px = x1 - x, py = y1 - y;
            x1 = x + px * cos - py * sin;
            y1 = y + px * sin + py * cos;
        }

        /// <summary>A smoothed copy of the polyline (corner cutting, ends kept); the radius gives the number of passes (1 to 4).</summary>
        public static Dots SmoothLine(Dots drawDots, double m_Radius, RalteTec.GISControl.IATool.SmoothMode m_SmoothMode)
        {
            if (drawDots == null || drawDots.Count < 3)
                return drawDots == null ? null : drawDots.Clone();
            Dots current = drawDots.Clone();
            int passes = Math.Max(1, Math.Min(4, (int)Math.Round(m_Radius)));
            for (int pass = 0; pass < passes; pass++)
            {
                var next = new Dots();
                next.Append(current.GetItem(0));
                for (int i = 0; i + 1 < current.Count; i++)
                {
                    Dot a = current.GetItem(i), b = current.GetItem(i + 1);
                    next.Append(0.75 * a.X + 0.25 * b.X, 0.75 * a.Y + 0.25 * b.Y);
                    next.Append(0.25 * a.X + 0.75 * b.X, 0.25 * a.Y + 0.75 * b.Y);
                }
                next.Append(current.GetItem(current.Count - 1));
                current = next;
            }
            return current;
        }

        /// <summary>Whether the foot of the perpendicular from (inX,inY) falls on the segment.</summary>
        public static bool VerticalPtInLine(double x, double y, double x3, double y4, double inX, double inY)
        {
            double vx = x3 - x, vy = y4 - y, len2 = vx * vx + vy * vy;
            if (len2 == 0)
                return false;
            double k = ((inX - x) * vx + (inY - y) * vy) / len2;
            return k >= 0 && k <= 1;
        }

        /// <summary>Scales (left,bottom) about (x,y).</summary>
        public static void ZoomDot(ref double left, ref double bottom, double x, double y, double xScale, double yScale)
        {
            left = x + (left - x) * xScale;
            bottom = y + (bottom - y) * yScale;
        }

        private static double Distance(Dot a, Dot b)
        {
            return DistanceOf2Pnt(a.X, a.Y, b.X, b.Y);
        }

        private static double Norm(double a)
        {
            while (a < 0)
                a += 2 * Math.PI;
            while (a >= 2 * Math.PI)
                a -= 2 * Math.PI;
            return a;
        }

        // Adds the left normal of the segment a→b.
        private static void Normal(Dot a, Dot b, ref double nx, ref double ny)
        {
            double len = Distance(a, b);
            if (len == 0)
                return;
            nx += -(b.Y - a.Y) / len;
            ny += (b.X - a.X) / len;
        }
    }
}
