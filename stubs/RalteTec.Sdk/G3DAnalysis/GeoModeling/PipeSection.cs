// Stand-in for the GIS SDK's pipe cross-section (the base of the circle, polygon, star, groove and arch sections): its wall
// thickness and its outline across the pipe.
using System.Collections.Generic;

namespace RalteTec.G3DAnalysis.GeoModeling
{
    public abstract class PipeSection
    {
        public double Ply { get; set; }

        // The outline across the pipe as (across, up) points around the line, counterclockwise.
        internal abstract List<double[]> Outline();

        internal static List<double[]> Regular(int count, double radius, double start)
        {
            List<double[]> outline = new List<double[]>();
            count = System.Math.Max(3, count);
            for (int i = 0; i < count; i++)
            {
                double a = start + 2 * System.Math.PI * i / count;
                outline.Add(new[] { radius * System.Math.Cos(a), radius * System.Math.Sin(a) });
            }
            return outline;
        }
    }
}
