// Stand-in for the GIS SDK's raster unique theme: each distinct cell value of a band shown in its own colour number.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class RasUniqueTheme : Theme
    {
        private readonly List<double> values = new List<double>();
        private readonly List<int> colors = new List<int>();

        public RasUniqueTheme()
        {
            Type = ThemeType.Image;
            Visible = true;
            BandNo = 1;
        }

        public int BandNo { get; set; }

        public int GetItemCount()
        {
            return values.Count;
        }
        public double GetValue(int i)
        {
            return values[i];
        }
        public int GetColor(int i)
        {
            return colors[i];
        }
        public void SetColor(int i, int color)
        {
            colors[i] = color;
        }
        /// <summary>An item a distinct cell value of the raster (in order), colours numbered from 2; false when it has no cells.</summary>
        public bool Make(RalteTec.GeoDataBase.GeoRaster.RasterDataSet raster)
        {
            double[,] cells = raster != null ? raster.Cells : null;
            values.Clear();
            colors.Clear();
            if (cells == null)
                return false;
            var distinct = new SortedSet<double>();
            foreach (double cell in cells)
            {
                if (!double.IsNaN(cell))
                    distinct.Add(cell);
            }
            foreach (double value in distinct)
            {
                values.Add(value);
                colors.Add(2 + colors.Count);
            }
            return true;
        }
    }
}
