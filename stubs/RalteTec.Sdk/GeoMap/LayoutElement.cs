// Stand-in for the GIS SDK's layout element: something placed on the layout page (range in millimetres).
using System.Drawing;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public abstract class LayoutElement : DocumentItem
    {
        public delegate void UpdateElementHandle(object sender, ElementEventArgs e);

        private Rect range = new Rect(0, 0, 0, 0);

        public event UpdateElementHandle UpdateElement;

        public virtual Rect Range
        {
            get { return range.Clone(); }
        }

        public Rect GetRange()
        {
            return Range;
        }

        public virtual void SetRange(Rect rect)
        {
            if (rect == null)
                return;
            range = rect.Clone();
            RaiseUpdate();
        }

        /// <summary>Moves the element by the offset.</summary>
        public virtual void Move(Dot offset)
        {
            Rect r = Range;
            SetRange(new Rect(r.XMin + offset.X, r.YMin + offset.Y, r.XMax + offset.X, r.YMax + offset.Y));
        }

        protected void RaiseUpdate()
        {
            UpdateElement?.Invoke(this, new ElementEventArgs(this));
        }

        internal abstract void Draw(Graphics g, Transformation trans);

        internal static RectangleF ToDevice(Rect rect, Transformation trans)
        {
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            trans.LpToWp(rect.XMin, rect.YMax, ref x1, ref y1);
            trans.LpToWp(rect.XMax, rect.YMin, ref x2, ref y2);
            return new RectangleF((float)x1, (float)y1, (float)(x2 - x1), (float)(y2 - y1));
        }
    }
}
