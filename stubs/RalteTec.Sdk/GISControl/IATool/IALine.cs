// Stand-in for the GIS SDK's interactive line tool: a polyline of the clicks, ended by a right click or a double click.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IALine : IABasTool
    {
        public IALine(MapControl mapControl, SketchNode skNode, bool arg3, Transformation transformation, GisSketchList sketchList, bool arg6)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }
    }
}
