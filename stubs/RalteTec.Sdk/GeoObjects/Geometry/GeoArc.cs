// Stand-in for the GIS SDK's circular arc: a centre, a radius and start/end angles (radians), dispersed into a line's points.
using System;

namespace RalteTec.GeoObjects.Geometry
{
    [Serializable]
    public class GeoArc : GeoVarLine
    {
        private Dot center = new Dot();

        public double Angle0 { get; set; }
        public double Angle1 { get; set; }
        public double Radius { get; set; }

        public Dot GetCenter()
        {
            return center.Clone();
        }

        public void SetCenter(Dot centerDot)
        {
            center = centerDot != null ? centerDot.Clone() : new Dot();
        }

        /// <summary>Replaces the points by points on the arc, counter-clockwise from Angle0 to Angle1.</summary>
        public void DisperseToDots(double step)
        {
            Clear();
            double sweep = Angle1 - Angle0;
            while (sweep <= 0)
                sweep += 2 * Math.PI;
            int n = step > 0 ? Math.Max(4, (int)Math.Ceiling(sweep * Radius / step)) : 36;
            for (int i = 0; i <= n; i++)
            {
                double a = Angle0 + sweep * i / n;
                Append(new Dot(center.X + Radius * Math.Cos(a), center.Y + Radius * Math.Sin(a)));
            }
        }
    }
}
