// Stand-in for the GIS SDK's interactive rectangle tool: two corners give an axis-parallel rectangle.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IARect : IABasTool
    {
        public IARect(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
            : base(mapControl, skNode, transformation, sketchList)
        {
        }

        protected override int RequiredClicks
        {
            get { return 2; }
        }

        protected override List<Dots3D> Build(List<Dot> p)
        {
            if (p.Count < 2)
                return base.Build(p);
            Dots3D d = new Dots3D();
            d.Append(p[0].X, p[0].Y, 0);
            d.Append(p[1].X, p[0].Y, 0);
            d.Append(p[1].X, p[1].Y, 0);
            d.Append(p[0].X, p[1].Y, 0);
            d.Append(p[0].X, p[0].Y, 0);
            return One(d);
        }
    }
}
