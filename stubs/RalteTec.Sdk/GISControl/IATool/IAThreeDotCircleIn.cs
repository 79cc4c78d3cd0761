// Stand-in for the GIS SDK's interactive inscribed circle tool: the circle inside the triangle of three points.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAThreeDotCircleIn : IABasTool
    {
        public IAThreeDotCircleIn(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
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
            double a = Distance(p[1], p[2]), b = Distance(p[0], p[2]), c = Distance(p[0], p[1]), s = a + b + c;
            if (s == 0)
                return base.Build(p);
            Dot center = new Dot((a * p[0].X + b * p[1].X + c * p[2].X) / s, (a * p[0].Y + b * p[1].Y + c * p[2].Y) / s);
            double half = s / 2, area = Math.Sqrt(Math.Max(0, half * (half - a) * (half - b) * (half - c)));
            return One(Circle(center, area / half, 72));
        }
    }
}
