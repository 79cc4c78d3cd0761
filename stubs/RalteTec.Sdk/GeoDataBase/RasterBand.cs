// Stand-in for the GIS SDK's raster band: the statistics of a grid's cell values.
using System;

namespace RalteTec.GeoDataBase
{
    public class RasterBand
    {
        internal RasterBand(double[,] cells)
        {
            double sum = 0, sum2 = 0;
            int n = 0;
            MinValue = double.MaxValue;
            MaxValue = double.MinValue;
            foreach (double v in cells)
            {
                if (double.IsNaN(v))
                    continue;
                MinValue = Math.Min(MinValue, v);
                MaxValue = Math.Max(MaxValue, v);
                sum += v;
                sum2 += v * v;
                n++;
            }
            if (n == 0)
                MinValue = MaxValue = 0;
            MeanValue = n > 0 ? sum / n : 0;
            StdDevValue = n > 0 ? Math.Sqrt(Math.Max(0, sum2 / n - MeanValue * MeanValue)) : 0;
        }

        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }
        public double MeanValue { get; private set; }
        public double StdDevValue { get; private set; }

        public void GetMinMaxCell(ref double minValue, ref double maxValue)
        {
            minValue = MinValue;
            maxValue = MaxValue;
        }
    }
}
