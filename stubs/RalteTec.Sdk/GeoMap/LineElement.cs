// Stand-in for the GIS SDK's line on a layout.
using System.Drawing;
using System.Linq;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class LineElement : LayoutElement
    {
        private LinInfo linInfo;

        public IGeometry Geometry { get; set; }

        public void SetLinInfo(LinInfo info)
        {
            linInfo = info;
        }

        public LinInfo GetLinInfo()
        {
            return linInfo;
        }

        public override Rect Range
        {
            get { return Geometry != null ? Geometry.CalRect() : base.Range; }
        }

        internal override void Draw(Graphics g, Transformation trans)
        {
            var line = Geometry as GeoVarLine;
            if (line == null || line.DotNum < 2)
                return;
            PointF[] points = Enumerable.Range(0, line.DotNum).Select(i =>
            {
                double x = 0, y = 0;
                Dot dot = line.GetItem(i);
                trans.LpToWp(dot.X, dot.Y, ref x, ref y);
                return new PointF((float)x, (float)y);
            }).ToArray();
            g.DrawLines(Pens.Black, points);
        }
    }
}
