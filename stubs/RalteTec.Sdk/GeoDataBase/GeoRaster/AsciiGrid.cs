// Stand-in for the GIS SDK's reading of ASCII grid files (the header lines, then the cell values row by row from the top;
// a grid of several bands says so in an "nbands" line and gives the bands one after another).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoDataBase.GeoRaster
{
    internal static class AsciiGrid
    {
        internal static bool Read(string path, out double[][,] bands, out Rect range)
        {
            bands = null;
            range = null;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            try
            {
                var header = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                var values = new List<double>();
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0)
                        continue;
                    double v;
                    if (parts.Length == 2 && !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        header[parts[0]] = double.Parse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                    else
                        foreach (string p in parts)
                            values.Add(double.Parse(p, NumberStyles.Float, CultureInfo.InvariantCulture));
                }
                int cols = (int)header["ncols"], rows = (int)header["nrows"];
                double size = header["cellsize"];
                int count = header.ContainsKey("nbands") ? (int)header["nbands"] : 1;
                if (cols <= 0 || rows <= 0 || size <= 0 || count <= 0 || values.Count < cols * rows * count)
                    return false;
                double x0 = header.ContainsKey("xllcorner") ? header["xllcorner"] : header["xllcenter"] - size / 2;
                double y0 = header.ContainsKey("yllcorner") ? header["yllcorner"] : header["yllcenter"] - size / 2;
                bands = new double[count][,];
                for (int b = 0; b < count; b++)
                {
                    bands[b] = new double[rows, cols];
                    for (int r = 0; r < rows; r++)
                        for (int c = 0; c < cols; c++)
                            bands[b][r, c] = values[(b * rows + r) * cols + c];
                }
                range = new Rect(x0, y0, x0 + cols * size, y0 + rows * size);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is KeyNotFoundException || e is IOException)
            {
                return false;
            }
        }

        /// <summary>Writes the grid in the form Read reads (square cells of the range's width per column).</summary>
        internal static bool Write(string path, double[][,] bands, Rect range)
        {
            if (bands == null || bands.Length == 0 || range == null || string.IsNullOrEmpty(path))
                return false;
            int rows = bands[0].GetLength(0), cols = bands[0].GetLength(1);
            var lines = new List<string>
            {
                "ncols " + cols, "nrows " + rows,
                "xllcorner " + range.XMin.ToString("R", CultureInfo.InvariantCulture),
                "yllcorner " + range.YMin.ToString("R", CultureInfo.InvariantCulture),
                "cellsize " + ((range.XMax - range.XMin) / cols).ToString("R", CultureInfo.InvariantCulture)
            };
            if (bands.Length > 1)
                lines.Add("nbands " + bands.Length);
            foreach (double[,] cells in bands)
                for (int r = 0; r < rows; r++)
                {
                    var row = new string[cols];
                    for (int c = 0; c < cols; c++)
                        row[c] = cells[r, c].ToString("R", CultureInfo.InvariantCulture);
                    lines.Add(string.Join(" ", row));
                }
            try
            {
                File.WriteAllLines(path, lines);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return false;
            }
        }
    }
}
