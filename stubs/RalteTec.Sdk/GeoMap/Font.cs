// Stand-in for the GIS SDK's font.
namespace RalteTec.GeoMap
{
    public class Font
    {
        public void Dispose()
        {
        }
        public string EnName { get; set; }
        public int FontNo { get; set; }
        public string Name { get; set; }
        /// <summary>The outlines of the text in this font at the size given (points), each closed figure flattened to a list of points (y up).</summary>
        public RalteTec.GeoObjects.Geometry.Dots[] GetGlyph(string arg1, int arg2)
        {
            if (string.IsNullOrEmpty(arg1) || arg2 <= 0)
                return null;
            var result = new System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dots>();
            using (var family = new System.Drawing.FontFamily(string.IsNullOrEmpty(Name) ? System.Drawing.FontFamily.GenericSansSerif.Name : Name))
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                path.AddString(arg1, family, (int)System.Drawing.FontStyle.Regular, arg2, new System.Drawing.PointF(0, 0), System.Drawing.StringFormat.GenericTypographic);
                path.Flatten();
                if (path.PointCount == 0)
                    return result.ToArray();
                System.Drawing.PointF[] points = path.PathPoints;
                byte[] types = path.PathTypes;
                RalteTec.GeoObjects.Geometry.Dots figure = null;
                for (int i = 0; i < points.Length; i++)
                {
                    if ((types[i] & (byte)System.Drawing.Drawing2D.PathPointType.PathTypeMask) == (byte)System.Drawing.Drawing2D.PathPointType.Start)
                    {
                        figure = new RalteTec.GeoObjects.Geometry.Dots();
                        result.Add(figure);
                    }
                    figure.Append(points[i].X, -points[i].Y);
                }
            }
            return result.ToArray();
        }
    }
}
