using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 栅格矢量化：沿栅格上的线划像元（值高于最小最大值的中值；反向时低于中值）跟踪出线
    /// </summary>
    public class RvsTool
    {
        private readonly RasterDataSet raster;
        private readonly Rect range;
        private readonly double threshold;
        private bool opposite;
        private double reduceRadius = 3;
        private int step = 1;

        public RvsTool(RalteTec.GeoMap.RasterLayer rasterlayer)
        {
            raster = rasterlayer == null ? null : rasterlayer.GetData() as RasterDataSet;
            if (raster == null)
                return;
            range = raster.GetMapRange();
            RasterBand band = raster.GetRasterBand(1);
            threshold = band == null ? 0 : (band.MinValue + band.MaxValue) / 2;
        }

        private double CellWidth
        {
            get { return (range.XMax - range.XMin) / raster.Width; }
        }

        private double CellHeight
        {
            get { return (range.YMax - range.YMin) / raster.Height; }
        }

        private bool IsLine(int row, int col)
        {
            double v = raster.GetCellValue(row, col);
            return !double.IsNaN(v) && (opposite ? v < threshold : v > threshold);
        }

        private Dot3D Centre(int row, int col)
        {
            return new Dot3D(range.XMin + (col + 0.5) * CellWidth, range.YMax - (row + 0.5) * CellHeight, 0);
        }

        /// <summary>
        /// 把所有长度不小于 dMinLinLength 的线划跟踪成线，放进给定的线图层；没有给定图层时放进一个新建的临时线图层
        /// </summary>
        public void AutoRvs(ref RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.GeomInfo geomInfo, double dMinLinLength)
        {
            if (raster == null || raster.Width == 0)
                return;
            var cls = vectorLayer != null ? vectorLayer.GetData() as SFeatureCls : null;
            if (cls == null)
            {
                cls = new SFeatureCls(DataBase.OpenTempDB());
                cls.Create("rvs" + Guid.NewGuid().ToString("N").Substring(0, 8), GeomType.Line);
                vectorLayer = new VectorLayer(VectorLayerType.SFClsLayer) { Name = cls.ClsName, URL = cls.URL };
                vectorLayer.AttachData(cls);
            }
            var visited = new HashSet<long>();
            for (int row = 0; row < raster.Height; row++)
            {
                for (int col = 0; col < raster.Width; col++)
                {
                    if (!IsLine(row, col) || visited.Contains(Key(row, col)))
                        continue;
                    Dots3D dots = Trace(row, col, visited);
                    if (dots.Count > 1 && Length(dots) >= dMinLinLength)
                        cls.Append(new GeoVarLine(dots), null, geomInfo);
                }
            }
        }

        public void Close()
        {
        }

        public void GetConnerDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            GetRvsDots(x, y, out inputNode);
        }

        public void GetMidEdgeDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            GetRvsDots(x, y, out inputNode);
        }

        public void GetOutEdgeDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            GetRvsDots(x, y, out inputNode);
        }

        /// <summary>
        /// 从点击处（搜索半径内最近的线划像元）沿线划向两端跟踪，得到的点（按步长取）放进节点；找不到线划时节点为空
        /// </summary>
        public void GetRvsDots(double x, double y, out RalteTec.GeoMap.SketchNode inputNode)
        {
            inputNode = new SketchNode();
            if (raster == null || raster.Width == 0)
                return;
            int col0 = (int)Math.Floor((x - range.XMin) / CellWidth), row0 = (int)Math.Floor((range.YMax - y) / CellHeight);
            int radius = Math.Max(1, (int)Math.Ceiling(reduceRadius));
            int best = -1, bestRow = 0, bestCol = 0;
            for (int r = row0 - radius; r <= row0 + radius; r++)
            {
                for (int c = col0 - radius; c <= col0 + radius; c++)
                {
                    int d = (r - row0) * (r - row0) + (c - col0) * (c - col0);
                    if (IsLine(r, c) && (best < 0 || d < best))
                    {
                        best = d;
                        bestRow = r;
                        bestCol = c;
                    }
                }
            }
            if (best < 0)
                return;
            Dots3D dots = Trace(bestRow, bestCol, new HashSet<long>());
            for (int i = 0; i < dots.Count; i++)
            {
                if (i % step == 0 || i == dots.Count - 1)
                    inputNode.AppendDot(dots.GetItem(i));
            }
        }

        public void SetOpposite(bool setOpposite)
        {
            opposite = setOpposite;
        }

        public void SetReduceRadius(double reduceRadius)
        {
            this.reduceRadius = reduceRadius;
        }

        public void SetSetp(double setp)
        {
            step = Math.Max(1, (int)Math.Round(setp));
        }

        private long Key(int row, int col)
        {
            return (long)row * raster.Width + col;
        }

        /// <summary>
        /// 从一个线划像元向两个方向沿相邻（八邻域）未走过的线划像元走到头，连成一串像元中心点
        /// </summary>
        private Dots3D Trace(int row, int col, HashSet<long> visited)
        {
            visited.Add(Key(row, col));
            List<int[]> forward = Walk(row, col, visited);
            List<int[]> backward = Walk(row, col, visited);
            var dots = new Dots3D();
            for (int i = backward.Count - 1; i >= 0; i--)
                dots.Append(Centre(backward[i][0], backward[i][1]));
            dots.Append(Centre(row, col));
            foreach (int[] cell in forward)
                dots.Append(Centre(cell[0], cell[1]));
            return dots;
        }

        private List<int[]> Walk(int row, int col, HashSet<long> visited)
        {
            var path = new List<int[]>();
            int[] dr = { 0, -1, 1, 0, -1, -1, 1, 1 }, dc = { 1, 0, 0, -1, 1, -1, 1, -1 };
            bool moved = true;
            while (moved)
            {
                moved = false;
                for (int k = 0; k < 8; k++)
                {
                    int r = row + dr[k], c = col + dc[k];
                    if (!IsLine(r, c) || !visited.Add(Key(r, c)))
                        continue;
                    path.Add(new[] { r, c });
                    row = r;
                    col = c;
                    moved = true;
                    break;
                }
            }
            return path;
        }

        private static double Length(Dots3D dots)
        {
            double length = 0;
            for (int i = 1; i < dots.Count; i++)
            {
                Dot3D a = dots.GetItem(i - 1), b = dots.GetItem(i);
                length += Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
            }
            return length;
        }
    }
}
