// Stand-in for the GIS SDK's interactive three-point arc tool: an arc from the first click through the second to the third.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAThreeDotArc : IABasTool
    {
        public IAThreeDotArc(MapControl mapControl, SketchNode skNode, bool arg3, Transformation transformation, GisSketchList sketchList, bool arg6)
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
            if (c == null)
                return base.Build(p);
            double a0 = Math.Atan2(p[0].Y - c.Y, p[0].X - c.X), a1 = Math.Atan2(p[1].Y - c.Y, p[1].X - c.X), a2 = Math.Atan2(p[2].Y - c.Y, p[2].X - c.X);
            double s1 = a1 - a0, s2 = a2 - a0;
            while (s1 < 0) s1 += 2 * Math.PI;
            while (s2 < 0) s2 += 2 * Math.PI;
            return s1 <= s2 ? One(Arc(c, Distance(c, p[0]), a0, a2, 36)) : One(Arc(c, Distance(c, p[0]), a2, a0, 36));
        }
    }
}
