// Stand-in for the GIS SDK's 3D geometry arithmetic (moving and rotating points), used by the geometry stand-ins.
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoObjects.Geometry3D
{
    internal static class Transform3D
    {
        internal static Dots3D Move(Dots3D dots, double dx, double dy, double dz)
        {
            Dots3D moved = new Dots3D();
            for (int i = 0; i < dots.Count; i++)
            {
                Dot3D d = dots.GetItem(i);
                moved.Append(new Dot3D(d.X + dx, d.Y + dy, d.Z + dz));
            }
            return moved;
        }

        // Turns each point about the centre by the given degrees, about the X axis first, then Y, then Z.
        internal static Dots3D Rotate(Dots3D dots, Dot3D center, double xDegree, double yDegree, double zDegree)
        {
            double ax = xDegree * Math.PI / 180, ay = yDegree * Math.PI / 180, az = zDegree * Math.PI / 180;
            Dots3D turned = new Dots3D();
            for (int i = 0; i < dots.Count; i++)
            {
                Dot3D d = dots.GetItem(i);
                double x = d.X - center.X, y = d.Y - center.Y, z = d.Z - center.Z;
                double y1 = y * Math.Cos(ax) - z * Math.Sin(ax), z1 = y * Math.Sin(ax) + z * Math.Cos(ax);
                double x2 = x * Math.Cos(ay) + z1 * Math.Sin(ay), z2 = -x * Math.Sin(ay) + z1 * Math.Cos(ay);
                double x3 = x2 * Math.Cos(az) - y1 * Math.Sin(az), y3 = x2 * Math.Sin(az) + y1 * Math.Cos(az);
                turned.Append(new Dot3D(x3 + center.X, y3 + center.Y, z2 + center.Z));
            }
            return turned;
        }
    }
}
