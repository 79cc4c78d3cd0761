// Stand-in for the GIS SDK's star pipe section: the number of points, inner and outer radius and the wall thickness.
using System.Collections.Generic;

namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipeStarSec : PipeSection
    {
        public PipeStarSec()
        {
        }

        public PipeStarSec(int degNum, double inR, double outR, double ply)
        {
            DegNum = degNum;
            InR = inR;
            OutR = outR;
            Ply = ply;
        }

        public int DegNum { get; set; } = 5;
        public double InR { get; set; } = 0.5;
        public double OutR { get; set; } = 1;

        internal override List<double[]> Outline()
        {
            List<double[]> outline = new List<double[]>();
            int n = System.Math.Max(3, DegNum);
            for (int i = 0; i < 2 * n; i++)
            {
                double r = i % 2 == 0 ? OutR : InR, a = System.Math.PI * i / n;
                outline.Add(new[] { r * System.Math.Cos(a), r * System.Math.Sin(a) });
            }
            return outline;
        }
    }
}
