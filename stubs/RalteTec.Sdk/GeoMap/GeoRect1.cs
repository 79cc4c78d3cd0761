// Stand-in for the GIS SDK's rotated rectangle: a lower-left corner, a width, a height and a rotation (radians).
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class GeoRect1
    {
        private Dot lb = new Dot();

        public double Angle { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }

        public void SetLBDot(Dot dot)
        {
            lb = dot != null ? dot.Clone() : new Dot();
        }

        /// <summary>The four corners and the first again.</summary>
        public Dots3D GetDots()
        {
            double c = Math.Cos(Angle), s = Math.Sin(Angle);
            Dots3D dots = new Dots3D();
            double[,] p = { { 0, 0 }, { Width, 0 }, { Width, Height }, { 0, Height }, { 0, 0 } };
            for (int i = 0; i < 5; i++)
                dots.Append(lb.X + p[i, 0] * c - p[i, 1] * s, lb.Y + p[i, 0] * s + p[i, 1] * c, 0);
            return dots;
        }
    }
}
