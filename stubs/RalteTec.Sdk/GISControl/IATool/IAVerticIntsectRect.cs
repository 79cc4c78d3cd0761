// Stand-in for the GIS SDK's interactive orthogonal rectangle tool: two points give one side, a third the other side's length.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAVerticIntsectRect : IABasTool
    {
        public IAVerticIntsectRect(MapControl mapControl, SketchNode skNode, bool arg3, Transformation transformation, GisSketchList sketchList, bool arg6)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override int RequiredClicks
        {
            get { return 3; }
        }

        protected override List<Dots3D> Build(List<Dot> p)
        {
            if (p.Count < 3)
                return base.Build(p);
            double dx = p[1].X - p[0].X, dy = p[1].Y - p[0].Y, len = Math.Sqrt(dx * dx + dy * dy);
            if (len == 0)
                return base.Build(p);
            double nx = -dy / len, ny = dx / len;
            double h = (p[2].X - p[1].X) * nx + (p[2].Y - p[1].Y) * ny;
            Dots3D d = new Dots3D();
            d.Append(p[0].X, p[0].Y, 0);
            d.Append(p[1].X, p[1].Y, 0);
            d.Append(p[1].X + nx * h, p[1].Y + ny * h, 0);
            d.Append(p[0].X + nx * h, p[0].Y + ny * h, 0);
            d.Append(p[0].X, p[0].Y, 0);
            return One(d);
        }
    }
}
