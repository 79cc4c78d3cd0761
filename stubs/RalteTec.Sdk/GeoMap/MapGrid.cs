// Stand-in for the GIS SDK's map grid.
namespace RalteTec.GeoMap
{
    /// <summary>A map grid: lines over a range, by row and column counts (Cxy 3) or cell size, with its frame and (Coord 1) coordinate labels.</summary>
    public class MapGrid
    {
        private GridStyle style = new GridStyle();
        private RalteTec.GeoObjects.Geometry.Rect range;
        private RalteTec.GeoObjects.SpatialRef.SRefData srs;
        private byte unit;
        private readonly System.Collections.Generic.Dictionary<string, int> properties = new System.Collections.Generic.Dictionary<string, int>();

        public GridStyle GetStyle()
        {
            return style;
        }
        /// <summary>Writes the grid into the canvas: a line per grid line, the frame as a region, and labels; false without a range, line class or cell.</summary>
        public bool Make(DataCanvas vlayer)
        {
            GridInfo info = style.GetInfo();
            if (vlayer == null || vlayer.Lin == null || range == null || range.XMax <= range.XMin || range.YMax <= range.YMin)
                return false;
            System.Collections.Generic.List<double> xs = Ticks(range.XMin, range.XMax, info.Cxy == 3 ? info.Nx : 0, info.Dx);
            System.Collections.Generic.List<double> ys = Ticks(range.YMin, range.YMax, info.Cxy == 3 ? info.Ny : 0, info.Dy);
            if (xs == null || ys == null)
                return false;
            foreach (double x in xs)
                vlayer.Lin.Append(Line(x, range.YMin, x, range.YMax));
            foreach (double y in ys)
                vlayer.Lin.Append(Line(range.XMin, y, range.XMax, y));
            if (vlayer.Reg != null)
            {
                var ring = new RalteTec.GeoObjects.Geometry.GeoLines();
                var dots = new RalteTec.GeoObjects.Geometry.Dots();
                dots.Append(range.XMin, range.YMin);
                dots.Append(range.XMax, range.YMin);
                dots.Append(range.XMax, range.YMax);
                dots.Append(range.XMin, range.YMax);
                dots.Append(range.XMin, range.YMin);
                ring.Append(new RalteTec.GeoObjects.Geometry.GeoVarLine(dots));
                var frame = new RalteTec.GeoObjects.Geometry.GeoPolygon();
                frame.Append(ring);
                vlayer.Reg.Append(frame);
            }
            if (info.Coord == 1 && vlayer.Ann != null)
            {
                foreach (double x in xs)
                    Label(vlayer.Ann, x, range.YMin, x);
                foreach (double y in ys)
                    Label(vlayer.Ann, range.XMin, y, y);
            }
            return true;
        }

        /// <summary>The grid positions from min to max: count equal cells, or cells of the given size; null when neither is set.</summary>
        private static System.Collections.Generic.List<double> Ticks(double min, double max, int count, double size)
        {
            var ticks = new System.Collections.Generic.List<double>();
            if (count > 0)
                size = (max - min) / count;
            if (size <= 0)
                return null;
            for (double v = min; v <= max + size * 1e-9; v += size)
                ticks.Add(v);
            return ticks;
        }

        private static RalteTec.GeoObjects.Geometry.GeoVarLine Line(double x1, double y1, double x2, double y2)
        {
            var dots = new RalteTec.GeoObjects.Geometry.Dots();
            dots.Append(x1, y1);
            dots.Append(x2, y2);
            return new RalteTec.GeoObjects.Geometry.GeoVarLine(dots);
        }

        private static void Label(RalteTec.GeoDataBase.AnnotationCls ann, double x, double y, double value)
        {
            var text = new RalteTec.GeoObjects.Geometry.TextAnno { AnchorDot = new RalteTec.GeoObjects.Geometry.Dot(x, y), Text = value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) };
            ann.Append(text, null, null);
        }

        /// <summary>Keeps a named setting (e.g. SetGridXDenNum, the points added along each line).</summary>
        public void SetProperty(string arg1, int gridXDenNum)
        {
            properties[arg1] = gridXDenNum;
        }
        public void SetRange(RalteTec.GeoObjects.Geometry.Rect rect, byte unit)
        {
            range = rect != null ? rect.Clone() : null;
            this.unit = unit;
        }
        public void SetSrs(RalteTec.GeoObjects.SpatialRef.SRefData srs)
        {
            this.srs = srs;
        }
        public void SetStyle(GridStyle initGridStyle)
        {
            style = initGridStyle ?? new GridStyle();
        }
        public int Scale { get; set; }
    }
}
