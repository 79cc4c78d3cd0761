// Stand-in for the GIS SDK's terrain analyses, worked out plainly on the cells of the scene's terrain grid (used by the tools).
using System;
using System.Collections.Generic;
using System.Globalization;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    internal static class TerrainAnalysis
    {
        internal static void Run(SceneControl control, TerrainAnalyzeTool tool, TerrainAnalyzeInfo info, Dot3D startPos, List<Dot3D> region)
        {
            Terrain terrain = Terrain.Find(control);
            if (terrain == null)
                return;
            tool.Graphics.RemoveAll();
            CultureInfo c = CultureInfo.InvariantCulture;
            if (info is FloodAnalyzeInfo && region != null)
            {
                FloodAnalyzeInfo flood = (FloodAnalyzeInfo)info;
                List<int[]> cells = CellsIn(terrain, region);
                double min = double.MaxValue, max = double.MinValue, area = 0;
                foreach (int[] cell in cells)
                {
                    double z = terrain.Cell(cell[0], cell[1]);
                    min = Math.Min(min, z);
                    max = Math.Max(max, z);
                    if (z < flood.Height)
                    {
                        area += terrain.CellWidth * terrain.CellHeight;
                        Mark(tool, terrain, cell, flood.Height, flood.FloodCol);
                    }
                }
                flood.MinHgh = cells.Count > 0 ? min : 0;
                flood.MaxHgh = cells.Count > 0 ? max : 0;
                control.ShowResult(string.Format(c, "Flooded area: {0:0.##}", area));
            }
            else if (info is CutFillAnalyzeInfo && region != null)
            {
                CutFillAnalyzeInfo cutFill = (CutFillAnalyzeInfo)info;
                List<int[]> cells = CellsIn(terrain, region);
                double min = double.MaxValue, max = double.MinValue, cut = 0, fill = 0, surface = 0, a = terrain.CellWidth * terrain.CellHeight;
                foreach (int[] cell in cells)
                {
                    double z = terrain.Cell(cell[0], cell[1]);
                    min = Math.Min(min, z);
                    max = Math.Max(max, z);
                    double dz = z - cutFill.Height;
                    if (dz > 0) cut += dz * a; else fill -= dz * a;
                    double slope = Slope(terrain, cell[0], cell[1]) * Math.PI / 180;
                    surface += a / Math.Cos(slope);
                }
                cutFill.MinHgh = cells.Count > 0 ? min : 0;
                cutFill.MaxHgh = cells.Count > 0 ? max : 0;
                cutFill.CutVolume = cut;
                cutFill.FillVolume = fill;
                cutFill.SurfaceArea = surface;
                control.ShowResult(string.Format(c, "Cut: {0:0.##}  Fill: {1:0.##}", cut, fill));
            }
            else if (info is ViewShedAnalyzeInfo && startPos != null)
            {
                ViewShedAnalyzeInfo view = (ViewShedAnalyzeInfo)info;
                List<int[]> cells = region != null ? CellsIn(terrain, region) : AllCells(terrain);
                Dot3D eye = new Dot3D(startPos.X, startPos.Y, startPos.Z + view.Height);
                int seen = 0;
                foreach (int[] cell in cells)
                    if (Visible(terrain, eye, terrain.CellCenter(cell[0], cell[1])))
                    {
                        seen++;
                        Mark(tool, terrain, cell, terrain.Cell(cell[0], cell[1]), view.ViewClr);
                    }
                control.ShowResult(string.Format(c, "Visible cells: {0} of {1}", seen, cells.Count));
            }
            else if (info is DynamicViewShedAnalyzeInfo && region != null && ((DynamicViewShedAnalyzeInfo)info).ShowAnalyze != 0)
            {
                DynamicViewShedAnalyzeInfo view = (DynamicViewShedAnalyzeInfo)info;
                HashSet<long> seen = new HashSet<long>();
                int steps = Math.Max(1, view.SegmentNum);
                for (int i = 0; i + 1 < region.Count; i++)
                    for (int s = 0; s <= steps; s++)
                    {
                        double t = (double)s / steps;
                        Dot3D a = region[i], b = region[i + 1];
                        double x = a.X + (b.X - a.X) * t, y = a.Y + (b.Y - a.Y) * t, z;
                        terrain.TryHeight(x, y, out z);
                        Dot3D eye = new Dot3D(x, y, z + view.Height);
                        foreach (int[] cell in AllCells(terrain))
                        {
                            Dot3D p = terrain.CellCenter(cell[0], cell[1]);
                            double d = Math.Sqrt((p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y));
                            if ((view.SightDistance <= 0 || d <= view.SightDistance) && Visible(terrain, eye, p) && seen.Add((long)cell[1] * terrain.Columns + cell[0]))
                                Mark(tool, terrain, cell, p.Z, view.ViewClr);
                        }
                    }
                control.ShowResult(string.Format(c, "Cells seen along the route: {0}", seen.Count));
            }
            else if ((info.AnalyzeType == TerrainAnalyzeType.Slope || info.AnalyzeType == TerrainAnalyzeType.Aspect) && region != null)
            {
                List<int[]> cells = CellsIn(terrain, region);
                double sum = 0, max = 0;
                foreach (int[] cell in cells)
                {
                    double v = info.AnalyzeType == TerrainAnalyzeType.Slope ? Slope(terrain, cell[0], cell[1]) : Aspect(terrain, cell[0], cell[1]);
                    sum += v;
                    max = Math.Max(max, v);
                }
                control.ShowResult(string.Format(c, "{0}: mean {1:0.##}, max {2:0.##} (degrees, {3} cells)", info.AnalyzeType == TerrainAnalyzeType.Slope ? "Slope" : "Aspect", cells.Count > 0 ? sum / cells.Count : 0, max, cells.Count));
            }
            else if (info is PointQueryInfo && startPos != null)
            {
                int col, row;
                terrain.CellOf(startPos.X, startPos.Y, out col, out row);
                control.ShowResult(string.Format(c, "X {0:0.##}  Y {1:0.##}  Z {2:0.##}  slope {3:0.##}  aspect {4:0.##}", startPos.X, startPos.Y, startPos.Z, Slope(terrain, col, row), Aspect(terrain, col, row)));
            }
            else if (info is VisibleInfo && region != null && region.Count >= 2)
            {
                bool visible = Visible(terrain, region[0], region[1]);
                control.ShowResult(visible ? "The two points see each other" : "The two points do not see each other");
            }
            else
                return;
            tool.RaiseAnalyze();
        }

        private static List<int[]> AllCells(Terrain terrain)
        {
            List<int[]> cells = new List<int[]>();
            for (int r = 0; r < terrain.Rows; r++)
                for (int col = 0; col < terrain.Columns; col++)
                    cells.Add(new[] { col, r });
            return cells;
        }

        // The cells whose centre lies in the region.
        private static List<int[]> CellsIn(Terrain terrain, List<Dot3D> region)
        {
            Dots3D ring = new Dots3D();
            foreach (Dot3D d in region)
                ring.Append(d);
            List<int[]> cells = new List<int[]>();
            foreach (int[] cell in AllCells(terrain))
            {
                Dot3D p = terrain.CellCenter(cell[0], cell[1]);
                if (ScenePick.InRing(ring, p.X, p.Y))
                    cells.Add(cell);
            }
            return cells;
        }

        // Nothing of the terrain rises above the straight line from the one point to the other.
        private static bool Visible(Terrain terrain, Dot3D from, Dot3D to)
        {
            int steps = 64;
            for (int i = 1; i < steps; i++)
            {
                double t = (double)i / steps, z;
                if (terrain.TryHeight(from.X + (to.X - from.X) * t, from.Y + (to.Y - from.Y) * t, out z) && z > from.Z + (to.Z - from.Z) * t + 1e-6)
                    return false;
            }
            return true;
        }

        // The steepest slope at the cell, in degrees.
        internal static double Slope(Terrain terrain, int col, int row)
        {
            double dzdx, dzdy;
            Gradient(terrain, col, row, out dzdx, out dzdy);
            return Math.Atan(Math.Sqrt(dzdx * dzdx + dzdy * dzdy)) * 180 / Math.PI;
        }

        // The direction the cell faces downhill, in degrees clockwise from north.
        internal static double Aspect(Terrain terrain, int col, int row)
        {
            double dzdx, dzdy;
            Gradient(terrain, col, row, out dzdx, out dzdy);
            return dzdx == 0 && dzdy == 0 ? 0 : (Math.Atan2(-dzdx, -dzdy) * 180 / Math.PI + 360) % 360;
        }

        private static void Gradient(Terrain terrain, int col, int row, out double dzdx, out double dzdy)
        {
            int c0 = Math.Max(0, col - 1), c1 = Math.Min(terrain.Columns - 1, col + 1);
            int r0 = Math.Max(0, row - 1), r1 = Math.Min(terrain.Rows - 1, row + 1);
            dzdx = c1 > c0 ? (terrain.Cell(c1, row) - terrain.Cell(c0, row)) / ((c1 - c0) * terrain.CellWidth) : 0;
            dzdy = r1 > r0 ? (terrain.Cell(col, r0) - terrain.Cell(col, r1)) / ((r1 - r0) * terrain.CellHeight) : 0;
        }

        // Shows the cell as a square at the height, in the colour of the number.
        private static void Mark(TerrainAnalyzeTool tool, Terrain terrain, int[] cell, double z, int colorNo)
        {
            Dot3D p = terrain.CellCenter(cell[0], cell[1]);
            double hw = terrain.CellWidth / 2, hh = terrain.CellHeight / 2;
            Dots3D dots = new Dots3D();
            dots.Append(new Dot3D(p.X - hw, p.Y - hh, z));
            dots.Append(new Dot3D(p.X + hw, p.Y - hh, z));
            dots.Append(new Dot3D(p.X + hw, p.Y + hh, z));
            dots.Append(new Dot3D(p.X - hw, p.Y + hh, z));
            GeoAnySurface square = new GeoAnySurface();
            square.Set(dots, new uint[] { 0, 1, 2, 0, 2, 3 }, null, null, null, 0, null);
            tool.Graphics.Append(square, new SurfaceInfo { FillColor = colorNo });
        }
    }
}
