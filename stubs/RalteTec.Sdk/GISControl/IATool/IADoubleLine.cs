// Stand-in for the GIS SDK's interactive double line tool: the clicks give the centre line (kept in its node only when
// the middle line is input), two side nodes get the lines at half the distance on either side, mitred at the corners.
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
        private readonly bool midLine;

        public IADoubleLine(MapControl mapCtrl, SketchNode skNode, SketchNode skNode1, SketchNode skNode2, double midDistance, bool bMidLine, bool arg7, Transformation trans, GisSketchList sketchList, bool arg10)
            : base(mapCtrl, skNode, trans, sketchList)
        {
            leftNode = skNode1;
            rightNode = skNode2;
            distance = midDistance;
            midLine = bMidLine;
        }

        protected override void OnNodeUpdated(List<Dot> points)
        {
            if (leftNode != null)
                leftNode.SetNodeInfo(One(Offset(points, distance / 2)));
            if (rightNode != null)
                rightNode.SetNodeInfo(One(Offset(points, -distance / 2)));
            if (!midLine && Node != null)
                Node.ClearDots();
        }

        /// <summary>The line at distance d to the left (right when negative): each corner where the two offset sides meet.</summary>
        private static Dots3D Offset(List<Dot> points, double d)
        {
            List<Dot> line = new List<Dot>();
            foreach (Dot p in points)
                if (line.Count == 0 || line[line.Count - 1].X != p.X || line[line.Count - 1].Y != p.Y)
                    line.Add(p);
            Dots3D result = new Dots3D();
            for (int i = 0; i < line.Count; i++)
            {
                double[] before = Normal(line, i - 1), after = Normal(line, i);
                double[] n1 = before ?? after, n2 = after ?? before;
                if (n1 == null)
                {
                    result.Append(line[i].X, line[i].Y, 0);
                    continue;
                }
                double k = 1 + n1[0] * n2[0] + n1[1] * n2[1];
                if (k < 1e-6)
                {
                    n2 = n1;
                    k = 2;
                }
                result.Append(line[i].X + (n1[0] + n2[0]) / k * d, line[i].Y + (n1[1] + n2[1]) / k * d, 0);
            }
            return result;
        }

        /// <summary>The unit left normal of side i (from point i to i + 1), null when there is no such side.</summary>
        private static double[] Normal(List<Dot> line, int i)
        {
            if (i < 0 || i + 1 >= line.Count)
                return null;
            double dx = line[i + 1].X - line[i].X, dy = line[i + 1].Y - line[i].Y, len = Math.Sqrt(dx * dx + dy * dy);
            return new[] { -dy / len, dx / len };
        }
    }
}
