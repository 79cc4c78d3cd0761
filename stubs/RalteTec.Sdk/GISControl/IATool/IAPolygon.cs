// Stand-in for the GIS SDK's interactive polygon tool: a closed ring of the clicks, ended by a right click or a double click.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAPolygon : IABasTool
    {
        public IAPolygon(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override int MinClicks
        {
            get { return 3; }
        }

        protected override IGeometry ToGeometry(List<Dots3D> parts)
        {
            if (parts.Count == 0 || parts[0].Count < 3)
                return null;
            Dots3D ring = parts[0].Clone();
            ring.Append(ring.GetItem(0).Clone());
            GeoLines lines = new GeoLines();
            lines.Append(new GeoVarLine(ring));
            GeoPolygon polygon = new GeoPolygon();
            polygon.Append(lines);
            return polygon;
        }
    }
}
