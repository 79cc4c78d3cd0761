// Stand-in for the GIS SDK's interactive circle tool: the centre and a point on the circle.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IACircle : IABasTool
    {
        public IACircle(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override int RequiredClicks
        {
            get { return 2; }
        }

        protected override List<Dots3D> Build(List<Dot> p)
        {
            return p.Count < 2 ? base.Build(p) : One(Circle(p[0], Distance(p[0], p[1]), 72));
        }
    }
}
