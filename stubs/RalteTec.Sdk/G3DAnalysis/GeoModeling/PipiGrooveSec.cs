// Stand-in for the GIS SDK's groove (U-channel) pipe section: outer and inner width and height, and the wall thickness.
using System.Collections.Generic;

namespace RalteTec.G3DAnalysis.GeoModeling
{
    public class PipiGrooveSec : PipeSection
    {
        public PipiGrooveSec()
        {
        }

        public PipiGrooveSec(double outWidth, double outHeight, double inWidth, double inHeight, double ply)
        {
            OutWidth = outWidth;
            OutHeight = outHeight;
            InWidth = inWidth;
            InHeight = inHeight;
            Ply = ply;
        }

        public double OutWidth { get; set; } = 2;
        public double OutHeight { get; set; } = 2;
        public double InWidth { get; set; } = 1;
        public double InHeight { get; set; } = 1;

        internal override List<double[]> Outline()
        {
            double ow = OutWidth / 2, iw = InWidth / 2, top = OutHeight / 2, bottom = -OutHeight / 2, inBottom = top - InHeight;
            return new List<double[]>
            {
                new[] { -ow, bottom }, new[] { ow, bottom }, new[] { ow, top }, new[] { iw, top },
                new[] { iw, inBottom }, new[] { -iw, inBottom }, new[] { -iw, top }, new[] { -ow, top }
            };
        }
    }
}
