// Stand-in for the GIS SDK's interactive ellipse tool: the centre, the end of the first axis and a point giving the second axis.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IAEllipse : IABasTool
    {
        public IAEllipse(MapControl mapControl, SketchNode skNode, bool arg3, bool arg4, Transformation transformation, GisSketchList sketchList, bool arg7)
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
            double ra = Distance(p[0], p[1]);
            double angle = Math.Atan2(p[1].Y - p[0].Y, p[1].X - p[0].X);
            double rb = Math.Abs(-(p[2].X - p[0].X) * Math.Sin(angle) + (p[2].Y - p[0].Y) * Math.Cos(angle));
            GeoEllipse ellipse = new GeoEllipse();
            ellipse.Set(p[0], ra, rb, angle);
            ellipse.DisperseToDots(0);
            return One(ellipse.Get3Dots());
        }
    }
}
