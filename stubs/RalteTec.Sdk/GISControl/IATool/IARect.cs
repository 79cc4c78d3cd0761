// Stand-in for the GIS SDK's interactive rectangle tool: two corners, clicked or dragged between, give an axis-parallel
// rectangle (a GeoRect).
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

        protected override bool Drags
        {
            get { return true; }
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

        protected override IGeometry ToGeometry(List<Dots3D> parts)
        {
            if (parts.Count == 0 || parts[0].Count < 5)
                return base.ToGeometry(parts);
            Dot3D a = parts[0].GetItem(0), b = parts[0].GetItem(2);
            GeoRect rect = new GeoRect();
            rect.SetLBDot(new Dot(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y)));
            rect.SetRTDot(new Dot(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)));
            rect.DisperseToDots(0);
            return rect;
        }
    }
}
