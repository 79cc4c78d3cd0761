// Stand-in for the GIS SDK's cutting surface drawing tool: the line clicked in the scene is raised into an upright surface that
// reaches from below to above the scenes' data; Finish hands it over.
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    public class MakeCutSurfaceTool : PointInputTool
    {
        private GeoVarLine line;

        public MakeCutSurfaceTool(SceneControl control)
            : base(control)
        {
        }

        public event ToolEventHandler Finish;

        /// <summary>The line drawn last (with the heights of the ground under its points).</summary>
        public GeoVarLine GetLine()
        {
            return line;
        }

        internal override void Finished(List<Dot3D> points)
        {
            if (points.Count < 2)
                return;
            line = new GeoVarLine();
            foreach (Dot3D d in points)
                line.Append(d);
            Rect3D extent = null;
            Scene scene = Control.GetScene(0);
            if (scene != null)
                scene.GetExtent(ref extent);
            double zMin = extent != null ? extent.ZMin : 0, zMax = extent != null ? extent.ZMax : 0;
            double pad = System.Math.Max(1, (zMax - zMin) * 0.25);
            zMin -= pad;
            zMax += pad;
            Dots3D dots = new Dots3D();
            List<uint> triangles = new List<uint>();
            for (int i = 0; i < points.Count; i++)
            {
                dots.Append(new Dot3D(points[i].X, points[i].Y, zMin));
                dots.Append(new Dot3D(points[i].X, points[i].Y, zMax));
                if (i > 0)
                {
                    uint a = (uint)(2 * i - 2), b = (uint)(2 * i - 1), c = (uint)(2 * i), d = (uint)(2 * i + 1);
                    triangles.AddRange(new[] { a, c, d, a, d, b });
                }
            }
            GeoAnySurface surface = new GeoAnySurface();
            surface.Set(dots, triangles.ToArray(), null, null, null, 0, null);
            Finish?.Invoke(this, new ToolEventArgs(surface));
        }
    }
}
