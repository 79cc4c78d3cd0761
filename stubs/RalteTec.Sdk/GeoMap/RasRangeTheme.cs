// Stand-in for the GIS SDK's raster range theme: a band's cell values classed in ranges, a colour number a range.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class RasRangeTheme : Theme
    {
        private readonly List<double> starts = new List<double>();
        private readonly List<double> ends = new List<double>();
        private readonly List<int> colors = new List<int>();

        public RasRangeTheme()
        {
            Type = ThemeType.ImageClass;
            Visible = true;
            BandNo = 1;
        }

        public int BandNo { get; set; }

        public int GetBandNo()
        {
            return BandNo;
        }
        public int GetItemCount()
        {
            return starts.Count;
        }
        /// <summary>The range [start, end) of the item.</summary>
        public void GetItem(int i, out double start, out double end)
        {
            start = starts[i];
            end = ends[i];
        }
        public int GetColor(int i)
        {
            return colors[i];
        }
        public void SetColor(int i, int color)
        {
            colors[i] = color;
        }
        /// <summary>Makes count equal ranges from min to max, their colours stepping from startColor to endColor.</summary>
        public void Make(double min, double max, int count, int startColor, int endColor)
        {
            starts.Clear();
            ends.Clear();
            colors.Clear();
            for (int i = 0; i < count; i++)
            {
                starts.Add(min + (max - min) * i / count);
                ends.Add(min + (max - min) * (i + 1) / count);
                colors.Add(count > 1 ? startColor + (endColor - startColor) * i / (count - 1) : startColor);
            }
        }
    }
}
