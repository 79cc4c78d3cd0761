// Stand-in for the GIS SDK's area measuring tool: the area of the polygon clicked in the scene, shown in the view.
using System;
using System.Collections.Generic;
using System.Globalization;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class AreaMeasureTool : PointInputTool
    {
        private AreaMeasureType type;

        public AreaMeasureTool(SceneControl control)
            : base(control)
        {
        }

        public void SetMeasureType(AreaMeasureType type, int follow)
        {
            this.type = type;
        }

        internal override void Finished(List<Dot3D> points)
        {
            double area = 0;
            if (points.Count >= 3)
            {
                if (type == AreaMeasureType.Horizontal)
                    area = Math.Abs(Cross(points).Z) / 2;
                else if (type == AreaMeasureType.Spatial)
                {
                    Dot3D n = Cross(points);
                    area = Math.Sqrt(n.X * n.X + n.Y * n.Y + n.Z * n.Z) / 2;
                }
                else
                    area = SurfaceArea(points);
            }
            Control.ShowResult(string.Format(CultureInfo.InvariantCulture, "Area ({0}): {1:0.###}", type, area));
        }

        // Twice the vector area of the polygon (its Z is twice the plan area).
        private static Dot3D Cross(List<Dot3D> p)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < p.Count; i++)
            {
                Dot3D a = p[i], b = p[(i + 1) % p.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z);
                y += (a.Z - b.Z) * (a.X + b.X);
                z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new Dot3D(x, y, z);
        }

        // The area over the ground: the plan area cut into a 40 by 40 grid, each cell tilted to the ground's slope there.
        private double SurfaceArea(List<Dot3D> points)
        {
            Dots3D ring = new Dots3D();
            double xMin = double.MaxValue, yMin = double.MaxValue, xMax = double.MinValue, yMax = double.MinValue;
            foreach (Dot3D d in points)
            {
                ring.Append(d);
                xMin = Math.Min(xMin, d.X); xMax = Math.Max(xMax, d.X);
                yMin = Math.Min(yMin, d.Y); yMax = Math.Max(yMax, d.Y);
            }
            double w = (xMax - xMin) / 40, h = (yMax - yMin) / 40, area = 0;
            for (int i = 0; i < 40; i++)
                for (int j = 0; j < 40; j++)
                {
                    double x = xMin + (i + 0.5) * w, y = yMin + (j + 0.5) * h;
                    if (!ScenePick.InRing(ring, x, y))
                        continue;
                    double z = SceneData.HeightAt(Control, x, y);
                    double zx = (SceneData.HeightAt(Control, x + w / 2, y) - SceneData.HeightAt(Control, x - w / 2, y)) / w;
                    double zy = (SceneData.HeightAt(Control, x, y + h / 2) - SceneData.HeightAt(Control, x, y - h / 2)) / h;
                    area += w * h * Math.Sqrt(1 + zx * zx + zy * zy);
                }
            return area;
        }
    }
}
