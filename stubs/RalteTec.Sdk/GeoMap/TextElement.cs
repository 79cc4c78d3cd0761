// Stand-in for the GIS SDK's text on a layout (anchored at a point, sized in millimetres by its text info).
using System;
using System.Drawing;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class TextElement : LayoutElement
    {
        public string Text { get; set; }
        public int Alignment { get; set; }
        public TextAnnInfo TextInfo { get; set; }
        public IGeometry Geometry { get; set; }

        private double CharHeight
        {
            get { return TextInfo != null && TextInfo.Height > 0 ? TextInfo.Height : 5; }
        }

        private double CharWidth
        {
            get { return TextInfo != null && TextInfo.Width > 0 ? TextInfo.Width : CharHeight; }
        }

        public override Rect Range
        {
            get
            {
                var anchor = Geometry as Dot;
                if (anchor == null)
                    return base.Range;
                string[] lines = (Text ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                int columns = 0;
                foreach (string line in lines)
                    columns = Math.Max(columns, line.Length);
                return new Rect(anchor.X, anchor.Y, anchor.X + columns * CharWidth, anchor.Y + lines.Length * CharHeight);
            }
        }

        public override void Move(Dot offset)
        {
            var anchor = Geometry as Dot;
            if (anchor == null)
            {
                base.Move(offset);
                return;
            }
            Geometry = new Dot(anchor.X + offset.X, anchor.Y + offset.Y);
            RaiseUpdate();
        }

        internal override void Draw(Graphics g, Transformation trans)
        {
            RectangleF box = ToDevice(Range, trans);
            if (box.Width < 1 || box.Height < 1 || string.IsNullOrEmpty(Text))
                return;
            float size = Math.Max(1f, box.Height / Math.Max(1, Text.Split('\n').Length) * 0.7f);
            using (var font = new System.Drawing.Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
                g.DrawString(Text, font, Brushes.Black, box);
        }
    }
}
