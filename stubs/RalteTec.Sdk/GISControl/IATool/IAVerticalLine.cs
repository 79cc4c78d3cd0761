// Stand-in for the GIS SDK's interactive orthogonal line tool: a polyline whose every segment is horizontal or vertical.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAVerticalLine : IABasTool
    {
        public IAVerticalLine(MapControl mapControl, SketchNode skNode, bool arg3, Transformation transformation, GisSketchList sketchList, bool arg6)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override Dot Constrain(List<Dot> previous, Dot point)
        {
            if (previous.Count == 0)
                return point;
            Dot last = previous[previous.Count - 1];
            return Math.Abs(point.X - last.X) >= Math.Abs(point.Y - last.Y) ? new Dot(point.X, last.Y) : new Dot(last.X, point.Y);
        }
    }
}
