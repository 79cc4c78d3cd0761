// Stand-in for the GIS SDK's length measuring tool: the length of the line clicked in the scene, shown in the view.
using System;
using System.Collections.Generic;
using System.Globalization;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public class LengthMeasureTool : PointInputTool
    {
        private LengthMeasureType type;

        public LengthMeasureTool(SceneControl control)
            : base(control)
        {
        }

        public void SetMeasureType(LengthMeasureType type, int follow)
        {
            this.type = type;
        }

        internal override void Finished(List<Dot3D> points)
        {
            double length = 0;
            for (int i = 1; i < points.Count; i++)
            {
                Dot3D a = points[i - 1], b = points[i];
                double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z, h = Math.Sqrt(dx * dx + dy * dy);
                switch (type)
                {
                    case LengthMeasureType.Horizontal: length += h; break;
                    case LengthMeasureType.Spatial: length += Math.Sqrt(h * h + dz * dz); break;
                    case LengthMeasureType.Vertical: length += Math.Abs(dz); break;
                    default: length += SurfaceLength(a, b); break;
                }
            }
            Control.ShowResult(string.Format(CultureInfo.InvariantCulture, "Length ({0}): {1:0.###}", type, length));
        }

        // The length along the ground (terrain or models) between the points, sampled in 50 steps.
        private double SurfaceLength(Dot3D a, Dot3D b)
        {
            double length = 0;
            Dot3D last = a;
            for (int i = 1; i <= 50; i++)
            {
                double t = i / 50.0, x = a.X + (b.X - a.X) * t, y = a.Y + (b.Y - a.Y) * t;
                Dot3D p = new Dot3D(x, y, SceneData.HeightAt(Control, x, y));
                length += Math.Sqrt((p.X - last.X) * (p.X - last.X) + (p.Y - last.Y) * (p.Y - last.Y) + (p.Z - last.Z) * (p.Z - last.Z));
                last = p;
            }
            return length;
        }
    }
}
