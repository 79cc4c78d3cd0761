// Stand-in for the GIS SDK's interactive smooth line tool: a polyline of the clicks, ended by a right click or a double click.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IASmoothLine : IABasTool
    {
        public IASmoothLine(MapControl mapControl, SketchNode skNode, bool arg3, double reduceRate, Transformation transformation, GisSketchList sketchList, bool arg7)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }
    }
}
