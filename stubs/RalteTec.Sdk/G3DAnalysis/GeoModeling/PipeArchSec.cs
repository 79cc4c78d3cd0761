// Stand-in for the GIS SDK's arched (tunnel) pipe section: the segments of the arch, the width and wall height, the arch
// radius and the wall thickness.
using System;
using System.Collections.Generic;

namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipeArchSec : PipeSection
    {
        public PipeArchSec()
        {
        }

        public PipeArchSec(int vltNum, double vltWidth, double vltHeight, double radius, double ply)
        {
            New(vltNum, vltWidth, vltHeight, radius, ply);
        }

        public int VltNum { get; set; } = 8;
        public double VltWidth { get; set; } = 2;
        public double VltHeight { get; set; } = 1;
        public double Radius { get; set; } = 1;

        public void New(int vltNum, double vltWidth, double vltHeight, double radius, double ply)
        {
            VltNum = vltNum;
            VltWidth = vltWidth;
            VltHeight = vltHeight;
            Radius = radius;
            Ply = ply;
        }

        // The walls up to the wall height, then an arch over the width (its radius at least half the width).
        internal override List<double[]> Outline()
        {
            double half = VltWidth / 2, r = Math.Max(Radius, half), rise = r - Math.Sqrt(r * r - half * half);
            double centerUp = VltHeight - (r - rise);
            double start = Math.Asin(Math.Min(1, half / r));
            List<double[]> outline = new List<double[]> { new[] { -half, 0.0 }, new[] { half, 0.0 } };
            int n = Math.Max(2, VltNum);
            for (int i = 0; i <= n; i++)
            {
                double a = -start + 2 * start * i / n;
                outline.Add(new[] { r * Math.Sin(-a), centerUp + r * Math.Cos(a) });
            }
            return outline;
        }
    }
}
