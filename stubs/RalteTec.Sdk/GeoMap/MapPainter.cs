// Stand-in for the GIS SDK's map renderer: draws a map's layers plainly with GDI+ (no symbol engine; an annotation as its text;
// a point with a height, and each point of a multipoint, at its x and y).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    internal static class MapPainter
    {
        private static readonly System.Drawing.Color[] palette =
        {
            System.Drawing.Color.SteelBlue, System.Drawing.Color.IndianRed, System.Drawing.Color.SeaGreen, System.Drawing.Color.DarkOrange,
            System.Drawing.Color.MediumPurple, System.Drawing.Color.SaddleBrown
        };

        /// <summary>Draws the visible layers of a map through a transformation (each layer's data range, outlined).</summary>
        public static void Draw(Graphics g, Map map, Transformation trans)
        {
            if (map == null)
                return;
            int index = 0;
            for (int i = 0; i < map.LayerCount; i++)
                DrawLayer(g, map.get_Layer(i), trans, ref index);
        }

        /// <summary>Draws one layer (a group: its layers) through a transformation.</summary>
        public static void Draw(Graphics g, MapLayer layer, Transformation trans)
        {
            int index = 0;
            DrawLayer(g, layer, trans, ref index);
        }

        private static void DrawLayer(Graphics g, MapLayer layer, Transformation trans, ref int index)
        {
            if (layer == null || layer.State == LayerState.Invisible)
                return;
            GroupLayer group = layer as GroupLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    DrawLayer(g, group[i], trans, ref index);
                return;
            }
            System.Drawing.Color color = palette[index++ % palette.Length];
            var features = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
            if (features != null)
            {
                RalteTec.GeoDataBase.RecordSet records = features.Select((string)null);
                using (var pen = new Pen(color, 1))
                using (var brush = new SolidBrush(System.Drawing.Color.FromArgb(64, color)))
                {
                    if (records != null)
                    {
                        for (records.MoveFirst(); !records.IsEOF; records.MoveNext())
                            DrawGeometry(g, records.Geometry, trans, pen, brush);
                    }
                }
                return;
            }
            var annotations = layer.GetData() as RalteTec.GeoDataBase.AnnotationCls;
            if (annotations != null)
            {
                RalteTec.GeoDataBase.RecordSet records = annotations.Select((string)null);
                using (var brush = new SolidBrush(color))
                {
                    if (records != null)
                    {
                        for (records.MoveFirst(); !records.IsEOF; records.MoveNext())
                            DrawText(g, records.Geometry as GeoAnno, records.Info as RalteTec.GeoObjects.Info.TextAnnInfo, trans, brush);
                    }
                }
                return;
            }
            Rect range = layer.Range;
            if (range == null)
                return;
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            trans.LpToWp(range.XMin, range.YMax, ref x1, ref y1);
            trans.LpToWp(range.XMax, range.YMin, ref x2, ref y2);
            var box = new RectangleF((float)x1, (float)y1, (float)Math.Max(1, x2 - x1), (float)Math.Max(1, y2 - y1));
            using (var pen = new Pen(color, 1) { DashStyle = DashStyle.Dash })
                g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            using (var brush = new SolidBrush(color))
                g.DrawString(layer.Name ?? "", SystemFonts.DefaultFont, brush, box.X + 2, box.Y + 2);
        }

        private static void DrawGeometry(Graphics g, IGeometry geometry, Transformation trans, Pen pen, Brush brush)
        {
            var dot = geometry as Dot;
            var line = geometry as GeoVarLine;
            var lines = geometry as GeoLines;
            var polygon = geometry as GeoPolygon;
            var point = geometry as GeoPoint;
            var points = geometry as GeoPoints;
            if (dot != null)
            {
                PointF p = ToDevice(dot, trans);
                g.DrawEllipse(pen, p.X - 3, p.Y - 3, 6, 6);
            }
            else if (point != null)
                DrawGeometry(g, new Dot(point.Dot.X, point.Dot.Y), trans, pen, brush);
            else if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                    DrawGeometry(g, new GeoPoint(points.GetDots().GetItem(i)), trans, pen, brush);
            }
            else if (line != null && line.DotNum > 1)
                g.DrawLines(pen, ToDevice(line, trans));
            else if (lines != null)
            {
                for (int i = 0; i < lines.Count; i++)
                    DrawGeometry(g, lines.GetLine(i), trans, pen, brush);
            }
            else if (polygon != null)
            {
                using (var path = new GraphicsPath())
                {
                    for (int i = 0; i < polygon.CircleNum; i++)
                    {
                        GeoLines rings = polygon.Get(i);
                        for (int j = 0; j < rings.Count; j++)
                        {
                            if (rings.GetLine(j).DotNum > 2)
                                path.AddPolygon(ToDevice(rings.GetLine(j), trans));
                        }
                    }
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                }
            }
        }

        /// <summary>An annotation's text on one line from its anchor (the line's bottom left), as high as its info's height in map units;
        /// none less than a pixel high, nor one far higher than any view.</summary>
        private static void DrawText(Graphics g, GeoAnno anno, RalteTec.GeoObjects.Info.TextAnnInfo info, Transformation trans, Brush brush)
        {
            if (anno == null || anno.AnchorDot == null || string.IsNullOrEmpty(anno.Text))
                return;
            if (info == null && anno is TextAnno)
                info = ((TextAnno)anno).AnnInfo as RalteTec.GeoObjects.Info.TextAnnInfo;
            double height = info != null && info.Height > 0 ? info.Height : 1;
            PointF bottom = ToDevice(anno.AnchorDot, trans), top = ToDevice(new Dot(anno.AnchorDot.X, anno.AnchorDot.Y + height), trans);
            float pixels = Math.Abs(bottom.Y - top.Y);
            if (!(pixels >= 1 && pixels <= 4000))
                return;
            using (var font = new System.Drawing.Font(FontFamily.GenericSansSerif, pixels, GraphicsUnit.Pixel))
                g.DrawString(anno.Text, font, brush, bottom.X, bottom.Y - pixels);
        }

        private static PointF ToDevice(Dot dot, Transformation trans)
        {
            double x = 0, y = 0;
            trans.LpToWp(dot.X, dot.Y, ref x, ref y);
            return new PointF((float)x, (float)y);
        }

        private static PointF[] ToDevice(GeoVarLine line, Transformation trans)
        {
            var points = new PointF[line.DotNum];
            for (int i = 0; i < points.Length; i++)
                points[i] = ToDevice(line.GetItem(i), trans);
            return points;
        }

        /// <summary>A transformation showing the given logical range on a device of the given pixel size.</summary>
        public static Transformation Fit(Rect range, double width, double height)
        {
            var trans = new Transformation();
            trans.SetDeviceRect(new Rect(0, 0, Math.Max(1, width), Math.Max(1, height)));
            if (range != null)
                trans.SetDispRect(range);
            return trans;
        }

        /// <summary>The map drawn into a new bitmap of the given size.</summary>
        public static Bitmap Render(Map map, Rect range, int width, int height, System.Drawing.Color back)
        {
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(back);
                Draw(g, map, Fit(range, bitmap.Width, bitmap.Height));
            }
            return bitmap;
        }
    }
}
