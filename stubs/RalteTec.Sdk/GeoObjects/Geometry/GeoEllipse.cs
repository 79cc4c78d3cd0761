// Stand-in for the GIS SDK's ellipse: a centre, two half axes and a rotation (radians), dispersed into a closed line's points.
using System;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class GeoEllipse : GeoVarLine
    {
        private Dot center = new Dot();

        public double Angle { get; set; }
        public double Ra { get; set; }
        public double Rb { get; set; }

        public void SetCenter(Dot dot)
        {
            center = dot != null ? dot.Clone() : new Dot();
        }

        public void Set(Dot dot, double radiusX, double radiusY, double angle)
        {
            SetCenter(dot);
            Ra = radiusX;
            Rb = radiusY;
            Angle = angle;
        }

        /// <summary>Replaces the points by points on the ellipse, the first repeated at the end.</summary>
        public void DisperseToDots(double step)
        {
            Clear();
            int n = step > 0 ? Math.Max(8, (int)Math.Ceiling(2 * Math.PI * Math.Max(Ra, Rb) / step)) : 72;
            double c = Math.Cos(Angle), s = Math.Sin(Angle);
            for (int i = 0; i <= n; i++)
            {
                double t = 2 * Math.PI * (i % n) / n;
                double x = Ra * Math.Cos(t), y = Rb * Math.Sin(t);
                Append(new Dot(center.X + x * c - y * s, center.Y + x * s + y * c));
            }
        }

        public new Dots3D Get3Dots()
        {
            if (Count == 0)
                DisperseToDots(0);
            return base.Get3Dots();
        }
    }
}
