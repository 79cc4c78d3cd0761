// Stand-in for the GIS SDK's common map decoration: a map sheet's frame (frame lines, kilometre grid, minute ticks,
// coordinates) and its decorations, made in paper millimetres from the sheet's range, reference and scale.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap
{
    public class CommonMapDecoration
    {
        /// <summary>The common decorations in the order of the settings' output flags.</summary>
        private static readonly string[] names = { "主标题", "副标题", "密级", "出版单位", "左下角附注", "右下角附注", "接图表", "数字比例尺", "直线比例尺", "坡度尺", "偏角图" };

        private readonly MapDecoration decorations = new MapDecoration();
        private CommonDecorationInfo info;
        private SRefData srs;
        private Rect range;
        private SRefLenUnit rangeUnit;
        private int scale;

        public CommonMapDecoration()
        {
            decorations.Add(new DecorationTitle { Name = names[0] });
            decorations.Add(new DecorationText { Name = names[1] });
            decorations.Add(new DecorationText { Name = names[2] });
            decorations.Add(new DecorationText { Name = names[3] });
            decorations.Add(new DecorationText { Name = names[4] });
            decorations.Add(new DecorationText { Name = names[5] });
            decorations.Add(new DecorationLinkTable { Name = names[6] });
            decorations.Add(new DecorationText { Name = names[7] });
            decorations.Add(new DecorationScaleBar { Name = names[8] });
            decorations.Add(new DecorationMapFrame { Name = "图框" });
        }

        public MapDecoration EnterSuperMode()
        {
            return decorations;
        }
        /// <summary>Reads a template (a &lt;MapDecoration&gt; document); false when it holds none.</summary>
        public bool FromXML(string innerXml)
        {
            decorations.FromXML(innerXml);
            if (decorations.Num == 0)
                return false;
            if (info == null)
                info = GetDefaultInfo(scale);
            return true;
        }
        /// <summary>The standard settings of a sheet of the scale, which the decoration then uses: one outer frame, minute ticks, a kilometre grid of 10 cm on paper (the national series' own spacings) up to 1:100000, coordinates, every decoration shown.</summary>
        public CommonDecorationInfo GetDefaultInfo(int scale)
        {
            var defaults = new CommonDecorationInfo();
            defaults.Margin[0] = 1;
            defaults.Margin[1] = 10;
            defaults.MarginInfo[0].Width = 0.1;
            defaults.MarginInfo[1].Width = 1;
            defaults.MarginCornerNote = 1;
            double km;
            switch (scale)
            {
                case 25000: km = 1; break;
                case 50000: km = 1; break;
                case 100000: km = 2; break;
                default: km = scale > 0 && scale < 250000 ? scale / 10000.0 : 0; break;
            }
            defaults.GridType = (byte)(km > 0 ? 1 : 0);
            defaults.GridDx = defaults.GridDy = km;
            defaults.GridLine = 1;
            defaults.GridLineWid = 0.1;
            defaults.GridCrossLineLen = 10;
            defaults.Graduate = 1;
            defaults.GraduateLen = 1;
            defaults.Coord = 1;
            defaults.CoordDigitX = defaults.CoordDigitY = 2;
            defaults.GetCoordInfo().Height = defaults.GetCoordInfo().Width = 2.5f;
            for (int i = 0; i < names.Length; i++)
                defaults.OutFlags[i] = 1;
            var number = (DecorationText)decorations.Get(names[7]);
            number.SetText(scale > 0 ? "1:" + scale : "");
            info = defaults;
            return ReadTexts(defaults);
        }
        /// <summary>The settings in use with the decorations' texts; null before any were given.</summary>
        public CommonDecorationInfo GetInfo()
        {
            return info != null ? ReadTexts(info) : null;
        }
        public void Init(RalteTec.GeoObjects.SpatialRef.SRefData sRefData, RalteTec.GeoObjects.Geometry.Rect range, RalteTec.GeoObjects.SpatialRef.SRefLenUnit rangeUnit, int scale)
        {
            srs = sRefData;
            this.range = range != null ? range.Clone() : null;
            this.rangeUnit = rangeUnit;
            this.scale = scale;
        }
        /// <summary>Writes the frame and the shown decorations into the canvas; false without a range, scale, settings or line class.</summary>
        public bool Make(DataCanvas can)
        {
            if (can == null || can.Lin == null || info == null || range == null || scale <= 0 || range.XMax <= range.XMin || range.YMax <= range.YMin)
                return false;
            bool geographic = IsGeographic(rangeUnit);
            double centre = CentralMeridian(geographic);
            // The inner frame: the sheet's corners (bottom-left, bottom-right, top-right, top-left) on paper.
            var corners = new List<double[]>();
            foreach (double[] c in new[] { new[] { range.XMin, range.YMin }, new[] { range.XMax, range.YMin }, new[] { range.XMax, range.YMax }, new[] { range.XMin, range.YMax } })
                corners.Add(Paper(c[0], c[1], geographic, centre));
            var ring = new List<double>();
            foreach (double[] c in corners)
                ring.AddRange(c);
            ring.AddRange(corners[0]);
            Decoration.Line(can, "InnerFrame", "图框", ring.ToArray());
            if (can.Reg != null)
            {
                var dots = new Dots();
                for (int i = 0; i + 1 < ring.Count; i += 2)
                    dots.Append(ring[i], ring[i + 1]);
                var lines = new GeoLines();
                lines.Append(new GeoVarLine(dots));
                var polygon = new GeoPolygon();
                polygon.Append(lines);
                can.Reg.Append(polygon, Decoration.Att(can.Reg.Fields, "Sheet", "图框"), null);
            }
            Rect box = Box(corners);
            // The frame lines outside: each margin is the gap from the line before it; a zero margin ends them.
            double offset = 0;
            for (int i = 0; i < 3 && info.Margin[i] > 0; i++)
            {
                offset += info.Margin[i];
                Decoration.Line(can, "OuterFrame", "图框", box.XMin - offset, box.YMin - offset, box.XMax + offset, box.YMin - offset,
                    box.XMax + offset, box.YMax + offset, box.XMin - offset, box.YMax + offset, box.XMin - offset, box.YMin - offset);
            }
            var outer = new Rect(box.XMin - offset, box.YMin - offset, box.XMax + offset, box.YMax + offset);
            if (info.GridType != 0 && info.GridDx > 0 && info.GridDy > 0)
                MakeGrid(can, corners, geographic, centre);
            if (info.Graduate != 0 && geographic)
                MakeTicks(can, centre);
            if (info.MarginCornerNote != 0 && geographic)
            {
                Decoration.Text(can, "CornerNote", "图框", corners[0][0] - 8, corners[0][1] - 4, 2.5, Dms(range.XMin) + " " + Dms(range.YMin));
                Decoration.Text(can, "CornerNote", "图框", corners[2][0] - 8, corners[2][1] + 1.5, 2.5, Dms(range.XMax) + " " + Dms(range.YMax));
            }
            decorations.Frame = outer;
            decorations.Scale = scale;
            decorations.Calculate();
            for (int i = 0; i < decorations.Num; i++)
            {
                Decoration decoration = decorations.Get(i);
                int flag = Array.IndexOf(names, decoration.Name);
                if (flag < 0 || info.OutFlags[flag] != 0)
                    decoration.Make(can);
            }
            return true;
        }
        public void SetInfo(CommonDecorationInfo renderInfo)
        {
            if (renderInfo == null)
                return;
            info = renderInfo;
            SetText(names[0], renderInfo.MainTitle);
            SetText(names[1], renderInfo.SubTitle);
            SetText(names[4], renderInfo.LBNote);
            SetText(names[5], renderInfo.RBNote);
            var table = decorations.Get(names[6]) as DecorationLinkTable;
            if (table != null && renderInfo.LinkTableCT != null)
                table.SetText(renderInfo.LinkTableLT, renderInfo.LinkTableCT, renderInfo.LinkTableRT, renderInfo.LinkTableLC, renderInfo.LinkTableRC,
                    renderInfo.LinkTableLB, renderInfo.LinkTableCB, renderInfo.LinkTableRB);
        }

        private void SetText(string name, string text)
        {
            var decoration = decorations.Get(name) as DecorationText;
            if (decoration != null && text != null)
                decoration.SetText(text);
        }

        /// <summary>Copies the decorations' texts into the settings.</summary>
        private CommonDecorationInfo ReadTexts(CommonDecorationInfo target)
        {
            Func<string, string> text = name => decorations.Get(name) is DecorationText ? ((DecorationText)decorations.Get(name)).GetText() : null;
            target.MainTitle = text(names[0]);
            target.SubTitle = text(names[1]);
            target.LBNote = text(names[4]);
            target.RBNote = text(names[5]);
            var table = decorations.Get(names[6]) as DecorationLinkTable;
            if (table != null)
            {
                target.LinkTableLB = table.GetText(0);
                target.LinkTableCB = table.GetText(1);
                target.LinkTableRB = table.GetText(2);
                target.LinkTableLC = table.GetText(3);
                target.LinkTableRC = table.GetText(4);
                target.LinkTableLT = table.GetText(5);
                target.LinkTableCT = table.GetText(6);
                target.LinkTableRT = table.GetText(7);
            }
            return target;
        }

        /// <summary>The kilometre grid: lines every GridDx/GridDy km of ground inside the inner frame (or crosses of GridCrossLineLen mm), numbered below and left.</summary>
        private void MakeGrid(DataCanvas can, List<double[]> corners, bool geographic, double centre)
        {
            Rect box = Box(corners);
            double toPaper = 1000.0 / scale, dx = info.GridDx * 1000 * toPaper, dy = info.GridDy * 1000 * toPaper;
            for (double x = Math.Ceiling(box.XMin / dx) * dx; x <= box.XMax; x += dx)
            {
                double y0, y1;
                if (!Cut(corners, x, true, out y0, out y1))
                    continue;
                GridLine(can, x, y0, x, y1, true);
                if (info.Coord != 0)
                    Decoration.Text(can, "Coord", "方里网", x - 2, y0 - 4, info.GetCoordInfo().Height, Km(x / toPaper, info.CoordDigitX, info.GridDx));
            }
            for (double y = Math.Ceiling(box.YMin / dy) * dy; y <= box.YMax; y += dy)
            {
                double x0, x1;
                if (!Cut(corners, y, false, out x0, out x1))
                    continue;
                GridLine(can, x0, y, x1, y, false);
                if (info.Coord != 0)
                    Decoration.Text(can, "Coord", "方里网", x0 - 6, y - 1, info.GetCoordInfo().Height, Km(y / toPaper, info.CoordDigitY, info.GridDy));
            }
        }

        private void GridLine(DataCanvas can, double x0, double y0, double x1, double y1, bool vertical)
        {
            if (info.GridLine != 0)
            {
                Decoration.Line(can, "Grid", "方里网", x0, y0, x1, y1);
                return;
            }
            // Crosses only: short pieces at the line's ends.
            double len = info.GridCrossLineLen / 2;
            if (vertical)
            {
                Decoration.Line(can, "Grid", "方里网", x0, y0, x0, Math.Min(y1, y0 + len));
                Decoration.Line(can, "Grid", "方里网", x1, Math.Max(y0, y1 - len), x1, y1);
            }
            else
            {
                Decoration.Line(can, "Grid", "方里网", x0, y0, Math.Min(x1, x0 + len), y0);
                Decoration.Line(can, "Grid", "方里网", Math.Max(x0, x1 - len), y1, x1, y1);
            }
        }

        /// <summary>Ticks of GraduateLen mm outward from the inner frame at every whole minute of longitude and latitude.</summary>
        private void MakeTicks(DataCanvas can, double centre)
        {
            double lon0 = AngleConvert.DMSToS(range.XMin), lon1 = AngleConvert.DMSToS(range.XMax);
            double lat0 = AngleConvert.DMSToS(range.YMin), lat1 = AngleConvert.DMSToS(range.YMax);
            if (rangeUnit == SRefLenUnit.deg)
            {
                lon0 = range.XMin * 3600; lon1 = range.XMax * 3600; lat0 = range.YMin * 3600; lat1 = range.YMax * 3600;
            }
            double len = info.GraduateLen;
            for (double s = Math.Ceiling(lon0 / 60) * 60; s <= lon1; s += 60)
            {
                double[] bottom = PaperS(s, lat0, centre), top = PaperS(s, lat1, centre);
                Decoration.Line(can, "Tick", "分度带", bottom[0], bottom[1], bottom[0], bottom[1] - len);
                Decoration.Line(can, "Tick", "分度带", top[0], top[1], top[0], top[1] + len);
            }
            for (double s = Math.Ceiling(lat0 / 60) * 60; s <= lat1; s += 60)
            {
                double[] left = PaperS(lon0, s, centre), right = PaperS(lon1, s, centre);
                Decoration.Line(can, "Tick", "分度带", left[0], left[1], left[0] - len, left[1]);
                Decoration.Line(can, "Tick", "分度带", right[0], right[1], right[0] + len, right[1]);
            }
        }

        /// <summary>Where the vertical (or horizontal) line at v crosses the quadrilateral: the lowest and highest crossing.</summary>
        private static bool Cut(List<double[]> corners, double v, bool vertical, out double lo, out double hi)
        {
            int a = vertical ? 0 : 1, b = vertical ? 1 : 0;
            lo = double.MaxValue;
            hi = double.MinValue;
            for (int i = 0; i < 4; i++)
            {
                double[] p = corners[i], q = corners[(i + 1) % 4];
                if ((p[a] - v) * (q[a] - v) > 0 || p[a] == q[a])
                    continue;
                double w = p[b] + (q[b] - p[b]) * (v - p[a]) / (q[a] - p[a]);
                lo = Math.Min(lo, w);
                hi = Math.Max(hi, w);
            }
            return hi > lo;
        }

        private static Rect Box(List<double[]> corners)
        {
            var box = new Rect(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
            foreach (double[] c in corners)
            {
                box.XMin = Math.Min(box.XMin, c[0]);
                box.YMin = Math.Min(box.YMin, c[1]);
                box.XMax = Math.Max(box.XMax, c[0]);
                box.YMax = Math.Max(box.YMax, c[1]);
            }
            return box;
        }

        /// <summary>Ranges in degrees, DDDMMSS or seconds are longitudes and latitudes; the others are plane lengths.</summary>
        private static bool IsGeographic(SRefLenUnit unit)
        {
            return unit == SRefLenUnit.deg || unit == SRefLenUnit.SRUDDDMMSS || unit == SRefLenUnit.SRef_Lat_Lon_Second || unit == SRefLenUnit.unknown;
        }

        /// <summary>The central meridian (seconds): the reference's, else that of the 3-degree (to 1:10000) or 6-degree zone of the sheet's west edge.</summary>
        private double CentralMeridian(bool geographic)
        {
            if (srs != null && srs.Lon != null && Convert.ToDouble(srs.Lon) != 0)
                return AngleConvert.DMSToS(Convert.ToDouble(srs.Lon));
            if (!geographic)
                return 0;
            double west = rangeUnit == SRefLenUnit.deg ? range.XMin * 3600 : AngleConvert.DMSToS(range.XMin);
            double degree = west / 3600;
            return scale <= 10000 ? Math.Floor((degree + 1.5) / 3) * 3 * 3600 : (Math.Floor(degree / 6) * 6 + 3) * 3600;
        }

        /// <summary>A point of the range on paper (millimetres at the scale).</summary>
        private double[] Paper(double x, double y, bool geographic, double centre)
        {
            if (geographic)
            {
                if (rangeUnit == SRefLenUnit.deg)
                    return PaperS(x * 3600, y * 3600, centre);
                return PaperS(AngleConvert.DMSToS(x), AngleConvert.DMSToS(y), centre);
            }
            double metres = rangeUnit == SRefLenUnit.km ? 1000 : rangeUnit == SRefLenUnit.SRLU_Millimeter ? scale / 1000.0 : 1;
            return new[] { x * metres * 1000 / scale, y * metres * 1000 / scale };
        }

        /// <summary>A longitude and latitude (seconds) by Gauss-Kruger on the Xi'an 1980 ellipsoid (east + 500 km), on paper.</summary>
        private double[] PaperS(double lonS, double latS, double centre)
        {
            const double a = 6378140, f = 1 / 298.257;
            double e2 = 2 * f - f * f, ep2 = e2 / (1 - e2);
            double b = latS / 3600 * Math.PI / 180, l = (lonS - centre) / 3600 * Math.PI / 180;
            double sin = Math.Sin(b), cos = Math.Cos(b), t = Math.Tan(b), n2 = ep2 * cos * cos;
            double n = a / Math.Sqrt(1 - e2 * sin * sin);
            double e4 = e2 * e2, e6 = e4 * e2;
            double a0 = 1 + 3.0 / 4 * e2 + 45.0 / 64 * e4 + 175.0 / 256 * e6, a2 = 3.0 / 4 * e2 + 15.0 / 16 * e4 + 525.0 / 512 * e6;
            double a4 = 15.0 / 64 * e4 + 105.0 / 256 * e6, a6 = 35.0 / 512 * e6;
            double arc = a * (1 - e2) * (a0 * b - a2 / 2 * Math.Sin(2 * b) + a4 / 4 * Math.Sin(4 * b) - a6 / 6 * Math.Sin(6 * b));
            double lc = l * cos;
            double north = arc + n * t * (lc * lc / 2 + (5 - t * t + 9 * n2 + 4 * n2 * n2) * Math.Pow(lc, 4) / 24 + (61 - 58 * t * t + Math.Pow(t, 4)) * Math.Pow(lc, 6) / 720);
            double east = n * (lc + (1 - t * t + n2) * Math.Pow(lc, 3) / 6 + (5 - 18 * t * t + Math.Pow(t, 4) + 14 * n2 - 58 * t * t * n2) * Math.Pow(lc, 5) / 120) + 500000;
            return new[] { east * 1000 / scale, north * 1000 / scale };
        }

        /// <summary>A grid line's kilometre number, its last digits when digits are set, with the decimals of a spacing under a kilometre.</summary>
        private static string Km(double metres, short digits, double step)
        {
            int decimals = 0;
            while (step < 1 && decimals < 6 && Math.Abs(step * Math.Pow(10, decimals) - Math.Round(step * Math.Pow(10, decimals))) > 1e-9)
                decimals++;
            double km = Math.Round(metres / 1000, decimals);
            if (digits > 0)
                km %= Math.Pow(10, digits);
            return km.ToString((digits > 0 ? new string('0', digits) : "0") + (decimals > 0 ? "." + new string('0', decimals) : ""), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A DDDMMSS value as degrees, minutes and seconds.</summary>
        private string Dms(double value)
        {
            if (rangeUnit == SRefLenUnit.deg)
                value = AngleConvert.DToDMS(value);
            double s = AngleConvert.DMSToS(value);
            int d = (int)(s / 3600), m = (int)((s - d * 3600) / 60);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}°{1:00}'{2:00.##}\"", d, m, s - d * 3600 - m * 60);
        }
    }
}
