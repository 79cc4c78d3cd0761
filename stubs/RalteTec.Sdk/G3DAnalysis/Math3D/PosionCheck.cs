// Stand-in for the GIS SDK's 3D position checks: vertical planes through a model box and lines stretched to its edge.
using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.G3DAnalysis.Math3D
{
    public static class PosionCheck
    {
        /// <summary>
        /// The vertical plane through the centre of the box whose direction is turned by angle (degrees) from north (Y) towards
        /// west, moved by offset across it: its four corners where it meets the box, bottom first (p0, p1 at ZMin, then p1, p0 at ZMax).
        /// </summary>
        public static void CalcPlane(double angle, double offset, Rect3D rect, ref Dots3D dots)
        {
            if (dots == null)
                dots = new Dots3D();
            dots.Clear();
            if (rect == null)
                return;
            double rad = angle * Math.PI / 180;
            double dx = -Math.Sin(rad), dy = Math.Cos(rad);
            double cx = (rect.XMin + rect.XMax) / 2 + offset * dy, cy = (rect.YMin + rect.YMax) / 2 - offset * dx;
            Dot p0, p1;
            if (!Clip(rect, cx, cy, dx, dy, out p0, out p1))
                return;
            dots.Append(new Dot3D(p0.X, p0.Y, rect.ZMin));
            dots.Append(new Dot3D(p1.X, p1.Y, rect.ZMin));
            dots.Append(new Dot3D(p1.X, p1.Y, rect.ZMax));
            dots.Append(new Dot3D(p0.X, p0.Y, rect.ZMax));
        }

        /// <summary>
        /// Stretches the line through the first two points to the edge of the box (in plan), keeping its direction; true when the
        /// line crosses the box (the points are then the two edge points), false when it misses it (the points are left as they are).
        /// </summary>
        public static bool ExtendFoldLinToBoxF(Rect3D rect, ref Dots3D dots)
        {
            if (rect == null || dots == null || dots.Count < 2)
                return false;
            Dot3D a = dots.GetItem(0), b = dots.GetItem(dots.Count - 1);
            double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
            if (len < 1e-12)
                return false;
            Dot p0, p1;
            if (!Clip(rect, a.X, a.Y, dx / len, dy / len, out p0, out p1))
                return false;
            dots.Clear();
            dots.Append(new Dot3D(p0.X, p0.Y, a.Z));
            dots.Append(new Dot3D(p1.X, p1.Y, b.Z));
            return true;
        }

        // Where the line through (x, y) with direction (dx, dy) enters and leaves the plan of the box.
        private static bool Clip(Rect3D rect, double x, double y, double dx, double dy, out Dot p0, out Dot p1)
        {
            double tMin = double.NegativeInfinity, tMax = double.PositiveInfinity;
            p0 = p1 = null;
            if (!Slab(x, dx, rect.XMin, rect.XMax, ref tMin, ref tMax) || !Slab(y, dy, rect.YMin, rect.YMax, ref tMin, ref tMax))
                return false;
            p0 = new Dot(x + tMin * dx, y + tMin * dy);
            p1 = new Dot(x + tMax * dx, y + tMax * dy);
            return true;
        }

        private static bool Slab(double p, double d, double min, double max, ref double tMin, ref double tMax)
        {
            if (Math.Abs(d) < 1e-12)
                return p >= min && p <= max;
            double t1 = (min - p) / d, t2 = (max - p) / d;
            tMin = Math.Max(tMin, Math.Min(t1, t2));
            tMax = Math.Min(tMax, Math.Max(t1, t2));
            return tMin <= tMax;
        }
    }
}
