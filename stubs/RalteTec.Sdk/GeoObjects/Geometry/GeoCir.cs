// Stand-in for the GIS SDK's circle: a centre and a radius, dispersed into the points of a closed line.
using System;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class GeoCir : GeoVarLine
    {
        private Dot center = new Dot();

        public double Radius { get; set; }

        public void Set(Dot center, double radius)
        {
            SetCenter(center);
            Radius = radius;
        }

        public void SetCenter(Dot center)
        {
            this.center = center != null ? center.Clone() : new Dot();
        }

        /// <summary>Replaces the points by points on the circle, at most the step apart (at least 8), the first repeated at the end.</summary>
        public void DisperseToDots(double step)
        {
            Clear();
            int n = step > 0 ? Math.Max(8, (int)Math.Ceiling(2 * Math.PI * Radius / step)) : 36;
            for (int i = 0; i <= n; i++)
            {
                double angle = 2 * Math.PI * (i % n) / n;
                Append(new Dot(center.X + Radius * Math.Cos(angle), center.Y + Radius * Math.Sin(angle)));
            }
        }
    }
}
