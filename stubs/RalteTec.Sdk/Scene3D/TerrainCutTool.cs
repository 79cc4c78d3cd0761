// Stand-in for the GIS SDK's terrain section tool: the ground profile under the line clicked in the scene, shown in the view.
using System;
using System.Collections.Generic;
using System.Globalization;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class TerrainCutTool : PointInputTool
    {
        private TerrainCutInfo info = new TerrainCutInfo();

        public TerrainCutTool(SceneControl control)
            : base(control)
        {
        }

        public void SetSetionInfo(TerrainCutInfo info)
        {
            if (info != null)
                this.info = info;
        }

        internal override void Finished(List<Dot3D> points)
        {
            if (points.Count < 2)
                return;
            double total = 0;
            for (int i = 1; i < points.Count; i++)
                total += Math.Sqrt(Math.Pow(points[i].X - points[i - 1].X, 2) + Math.Pow(points[i].Y - points[i - 1].Y, 2));
            int samples = Math.Max(2, info.SamplePntNum);
            double min = double.MaxValue, max = double.MinValue;
            Points.Clear();
            for (int s = 0; s < samples; s++)
            {
                Dot3D p = At(points, total * s / (samples - 1));
                p.Z = SceneData.HeightAt(Control, p.X, p.Y);
                min = Math.Min(min, p.Z);
                max = Math.Max(max, p.Z);
                Points.Add(p);
            }
            DrawInput();
            Points.Clear();
            Control.ShowResult(string.Format(CultureInfo.InvariantCulture, "Section: length {0:0.##}, {1} samples, heights {2:0.##} to {3:0.##}", total, samples, min, max));
        }

        // The point at the distance along the line.
        private static Dot3D At(List<Dot3D> line, double distance)
        {
            for (int i = 1; i < line.Count; i++)
            {
                Dot3D a = line[i - 1], b = line[i];
                double len = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                if (distance <= len || i == line.Count - 1)
                {
                    double t = len > 0 ? Math.Min(1, distance / len) : 0;
                    return new Dot3D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, 0);
                }
                distance -= len;
            }
            return line[0].Clone();
        }
    }
}
