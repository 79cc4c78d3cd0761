// Stand-in for the GIS SDK's interactive circumscribed circle tool: the circle through three points.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAThreeDotCircleOut : IABasTool
    {
        public IAThreeDotCircleOut(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override int RequiredClicks
        {
            get { return 3; }
        }

        protected override List<Dots3D> Build(List<Dot> p)
        {
            Dot c = p.Count < 3 ? null : CircleCenter(p[0], p[1], p[2]);
            return c == null ? base.Build(p) : One(Circle(c, Distance(c, p[0]), 72));
        }
    }
}
