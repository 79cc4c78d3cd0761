// Stand-in for the GIS SDK's interactive arc tool: the centre, the start point and a point in the end direction.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAArc : IABasTool
    {
        public IAArc(MapControl mapControl, SketchNode skNode, bool arg3, Transformation transformation, GisSketchList sketchList, bool arg6)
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
            double a0 = Math.Atan2(p[1].Y - p[0].Y, p[1].X - p[0].X), a1 = Math.Atan2(p[2].Y - p[0].Y, p[2].X - p[0].X);
            return One(Arc(p[0], Distance(p[0], p[1]), a0, a1, 36));
        }
    }
}
