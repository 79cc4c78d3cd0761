// Stand-in for the GIS SDK's terrain surface: the heights of a terrain layer's elevation grid (used by the scene stand-ins).
using System;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    internal class Terrain
    {
        private readonly double[,] cells;
        private readonly Rect range;

        private Terrain(double[,] cells, Rect range)
        {
            this.cells = cells;
            this.range = range;
        }

        // The terrain of the layer, or null when the layer shows no elevation grid.
        internal static Terrain Of(G3DLayer layer)
        {
            RasterDataSet raster = layer is TerrainLayer ? layer.GetData() as RasterDataSet : null;
            double[,] cells = raster != null ? raster.Cells : null;
            Rect range = raster != null ? raster.GetMapRange() : null;
            return cells != null && range != null && range.XMax > range.XMin && range.YMax > range.YMin ? new Terrain(cells, range) : null;
        }

        // The terrain of the first visible terrain layer of the control's scenes.
        internal static Terrain Find(SceneControl control)
        {
            foreach (Scene scene in control.Scenes)
                foreach (G3DLayer layer in scene.RenderLayers)
                {
                    Terrain terrain = layer.IsVisible ? Of(layer) : null;
                    if (terrain != null)
                        return terrain;
                }
            return null;
        }

        internal int Columns { get { return cells.GetLength(1); } }
        internal int Rows { get { return cells.GetLength(0); } }
        internal double CellWidth { get { return (range.XMax - range.XMin) / Columns; } }
        internal double CellHeight { get { return (range.YMax - range.YMin) / Rows; } }

        // The height of the cell (row 0 at the top, i.e. at YMax).
        internal double Cell(int column, int row)
        {
            return cells[row, column];
        }

        // The centre of the cell in map units, at the cell's height.
        internal Dot3D CellCenter(int column, int row)
        {
            return new Dot3D(range.XMin + (column + 0.5) * CellWidth, range.YMax - (row + 0.5) * CellHeight, Cell(column, row));
        }

        internal void CellOf(double x, double y, out int column, out int row)
        {
            column = Clamp((int)Math.Floor((x - range.XMin) / CellWidth), Columns);
            row = Clamp((int)Math.Floor((range.YMax - y) / CellHeight), Rows);
        }

        internal Rect3D Extent
        {
            get
            {
                double min = double.MaxValue, max = double.MinValue;
                foreach (double z in cells)
                {
                    min = Math.Min(min, z);
                    max = Math.Max(max, z);
                }
                return new Rect3D(range.XMin, range.YMin, min, range.XMax, range.YMax, max);
            }
        }

        // The height at the map point, read between the cell centres around it; false outside the grid.
        internal bool TryHeight(double x, double y, out double z)
        {
            z = 0;
            if (x < range.XMin || x > range.XMax || y < range.YMin || y > range.YMax)
                return false;
            double fc = (x - range.XMin) / CellWidth - 0.5, fr = (range.YMax - y) / CellHeight - 0.5;
            int c0 = Clamp((int)Math.Floor(fc), Columns), r0 = Clamp((int)Math.Floor(fr), Rows);
            int c1 = Clamp(c0 + 1, Columns), r1 = Clamp(r0 + 1, Rows);
            double tx = Math.Max(0, Math.Min(1, fc - c0)), ty = Math.Max(0, Math.Min(1, fr - r0));
            double top = Cell(c0, r0) * (1 - tx) + Cell(c1, r0) * tx;
            double bottom = Cell(c0, r1) * (1 - tx) + Cell(c1, r1) * tx;
            z = top * (1 - ty) + bottom * ty;
            return true;
        }

        private static int Clamp(int i, int n)
        {
            return Math.Max(0, Math.Min(n - 1, i));
        }
    }
}
