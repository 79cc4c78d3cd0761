// Stand-in for the GIS SDK's interactive double line tool: the clicks give the centre line, two side nodes get the
// lines at half the distance on either side.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl.IATool
{
    public class IADoubleLine : IABasTool
    {
        private readonly SketchNode leftNode;
        private readonly SketchNode rightNode;
        private readonly double distance;

        public IADoubleLine(MapControl mapCtrl, SketchNode skNode, SketchNode skNode1, SketchNode skNode2, double midDistance, bool bMidLine, bool arg7, Transformation trans, GisSketchList sketchList, bool arg10)
            : base(mapCtrl, skNode, trans, sketchList)
        {
            leftNode = skNode1;
            rightNode = skNode2;
            distance = midDistance;
        }

        protected override void OnNodeUpdated(List<Dot> points)
        {
            if (leftNode != null)
                leftNode.SetNodeInfo(One(Offset(points, distance / 2)));
            if (rightNode != null)
                rightNode.SetNodeInfo(One(Offset(points, -distance / 2)));
        }

        private static Dots3D Offset(List<Dot> points, double d)
        {
            Dots3D result = new Dots3D();
            for (int i = 0; i < points.Count; i++)
            {
                Dot a = points[Math.Max(0, i - 1)], b = points[Math.Min(points.Count - 1, i + 1)];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double nx = len == 0 ? 0 : -dy / len, ny = len == 0 ? 0 : dx / len;
                result.Append(points[i].X + nx * d, points[i].Y + ny * d, 0);
            }
            return result;
        }
    }
}
