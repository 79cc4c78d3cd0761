// Stand-in for the GIS SDK's map frame on a layout: shows a map's view range inside its range on the page.
using System.Drawing;
using System.Drawing.Drawing2D;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class MapElement : LayoutElement
    {
        private Map map;
        private Rect viewRange;
        private FrameBorder border;

        public MapElement()
        {
        }

        public MapElement(Map map)
        {
            this.map = map;
        }

        public Map GetMap()
        {
            return map;
        }

        public void SetMap(Map value)
        {
            map = value;
            RaiseUpdate();
        }

        /// <summary>The map range shown in the frame (the map's range when none was set).</summary>
        public Rect GetViewRange()
        {
            if (viewRange != null)
                return viewRange.Clone();
            return map != null ? map.Range : null;
        }

        public void SetViewRange(Rect rect)
        {
            viewRange = rect != null ? rect.Clone() : null;
            RaiseUpdate();
        }

        public FrameBorder GetBorder()
        {
            return border;
        }

        public void SetBorder(FrameBorder frameBorder)
        {
            border = frameBorder;
        }

        public bool IsBorderVisible { get; set; }

        internal override void Draw(Graphics g, Transformation trans)
        {
            RectangleF box = ToDevice(Range, trans);
            if (box.Width < 1 || box.Height < 1)
                return;
            GraphicsState state = g.Save();
            g.SetClip(box);
            Transformation inner = MapPainter.Fit(GetViewRange(), box.Width, box.Height);
            g.TranslateTransform(box.X, box.Y);
            MapPainter.Draw(g, map, inner);
            g.Restore(state);
            if (IsBorderVisible || (border != null && border.IsVisible))
                g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
        }
        public string MapName { get; set; }
    }
}
