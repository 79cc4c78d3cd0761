// Stand-in for the GIS SDK's fly path editing: takes the control points, fills the path in between them and draws it in the
// scene of the camera.
using System.Collections.Generic;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.Scene3D;

namespace RalteTec.G3DAnalysis.PathFly
{
    public class G3DPathOperate
    {
        private readonly SceneControl control;
        private List<PathFlyNodeInfo> nodes = new List<PathFlyNodeInfo>();
        private InsertValueInfo insertInfo = new InsertValueInfo();
        private bool followTerrain;
        private bool nodeAutoScale = true;
        private Graphics3D graphics;

        public G3DPathOperate(Camera camera)
        {
            control = camera != null ? camera.Control : null;
        }

        public void SetPathInfo(List<PathFlyNodeInfo> nodes, bool followTerrain)
        {
            this.nodes = nodes != null ? nodes.ConvertAll(n => n.Copy()) : new List<PathFlyNodeInfo>();
            this.followTerrain = followTerrain;
        }

        public void SetInsertInfo(InsertValueInfo info)
        {
            if (info != null)
                insertInfo = info;
        }

        public bool IsNodeAutoScale()
        {
            return nodeAutoScale;
        }

        public void SetNodeAutoScale(bool autoScale)
        {
            nodeAutoScale = autoScale;
        }

        /// <summary>The path flown: the control points with points filled in between (straight, or along a Hermite curve).</summary>
        public List<PathFlyNodeInfo> GetFinalFlyPathInfo()
        {
            List<PathFlyNodeInfo> path = new List<PathFlyNodeInfo>();
            const int steps = 10;
            for (int i = 0; i + 1 < nodes.Count; i++)
                for (int s = 0; s < steps; s++)
                {
                    double t = (double)s / steps;
                    PathFlyNodeInfo n = nodes[i].Copy();
                    n.Pos = insertInfo.InsertValueType == InterpolationType.InterpType_Hermite ? Hermite(i, t) : Linear(nodes[i].Pos, nodes[i + 1].Pos, t);
                    if (followTerrain && control != null)
                        n.Pos.Z = SceneData.HeightAt(control, n.Pos.X, n.Pos.Y) + (nodes[i].Pos.Z - SceneData.HeightAt(control, nodes[i].Pos.X, nodes[i].Pos.Y));
                    path.Add(n);
                }
            if (nodes.Count > 0)
                path.Add(nodes[nodes.Count - 1].Copy());
            return path;
        }

        /// <summary>Draws the filled-in path and its control points.</summary>
        public void DrawPathInfo()
        {
            if (control == null)
                return;
            ClearDraw();
            graphics = control.CreateGraphics();
            GeoVarLine line = new GeoVarLine();
            foreach (PathFlyNodeInfo n in GetFinalFlyPathInfo())
                line.Append(n.Pos);
            graphics.Append(line, new LinInfo());
            GeoPoints points = new GeoPoints();
            foreach (PathFlyNodeInfo n in nodes)
                points.Append(n.Pos);
            graphics.Append(points, new PntInfo());
        }

        public void ClearDraw()
        {
            if (graphics != null && control != null)
            {
                graphics.RemoveAll();
                control.DeleteGraphics(graphics);
            }
            graphics = null;
        }

        public void Dispose()
        {
            ClearDraw();
        }

        private static Dot3D Linear(Dot3D a, Dot3D b, double t)
        {
            return new Dot3D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
        }

        // A Catmull-Rom (Hermite) curve through the control points.
        private Dot3D Hermite(int i, double t)
        {
            Dot3D p0 = nodes[System.Math.Max(0, i - 1)].Pos, p1 = nodes[i].Pos, p2 = nodes[i + 1].Pos, p3 = nodes[System.Math.Min(nodes.Count - 1, i + 2)].Pos;
            double t2 = t * t, t3 = t2 * t;
            double h1 = 2 * t3 - 3 * t2 + 1, h2 = -2 * t3 + 3 * t2, h3 = t3 - 2 * t2 + t, h4 = t3 - t2;
            return new Dot3D(
                h1 * p1.X + h2 * p2.X + h3 * (p2.X - p0.X) / 2 + h4 * (p3.X - p1.X) / 2,
                h1 * p1.Y + h2 * p2.Y + h3 * (p2.Y - p0.Y) / 2 + h4 * (p3.Y - p1.Y) / 2,
                h1 * p1.Z + h2 * p2.Z + h3 * (p2.Z - p0.Z) / 2 + h4 * (p3.Z - p1.Z) / 2);
        }
    }
}
