// Stand-in for the GIS SDK's scene hit testing: the features under a window point or box, seen from above (used by the tools).
using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    internal static class ScenePick
    {
        internal class Hit
        {
            internal G3DLayer Layer;
            internal long Id;
            internal int SceneIndex;
            internal Dot3D Position;
        }

        internal static List<Hit> AtPoint(SceneControl control, int x, int y, SelectOption option, int tolerancePixels = 4)
        {
            Dot3D p = new Dot3D(control.ViewRect.XMin + x / control.Scale, control.ViewRect.YMax - y / control.Scale, 0);
            return AtWorld(control, p.X, p.Y, option, tolerancePixels / control.Scale);
        }

        // The features under the map point, highest first.
        internal static List<Hit> AtWorld(SceneControl control, double x, double y, SelectOption option, double tolerance)
        {
            List<Hit> hits = new List<Hit>();
            foreach (Candidate c in Candidates(control, option))
            {
                double z;
                if (HitTest(c.Geometry, x, y, tolerance, out z))
                    hits.Add(new Hit { Layer = c.Layer, Id = c.Id, SceneIndex = c.SceneIndex, Position = new Dot3D(x, y, z) });
            }
            hits.Sort((a, b) => b.Position.Z != a.Position.Z ? b.Position.Z.CompareTo(a.Position.Z) : b.Layer.GetLayerRenderIndex().CompareTo(a.Layer.GetLayerRenderIndex()));
            return hits;
        }

        // The features whose range meets the window box.
        internal static List<Hit> InBox(SceneControl control, Rectangle box, SelectOption option)
        {
            Rect view = control.ViewRect;
            double xMin = view.XMin + box.Left / control.Scale, xMax = view.XMin + box.Right / control.Scale;
            double yMin = view.YMax - box.Bottom / control.Scale, yMax = view.YMax - box.Top / control.Scale;
            List<Hit> hits = new List<Hit>();
            foreach (Candidate c in Candidates(control, option))
            {
                Rect3D r = SceneData.Extent(c.Geometry);
                if (r != null && r.XMax >= xMin && r.XMin <= xMax && r.YMax >= yMin && r.YMin <= yMax)
                    hits.Add(new Hit { Layer = c.Layer, Id = c.Id, SceneIndex = c.SceneIndex, Position = new Dot3D((r.XMin + r.XMax) / 2, (r.YMin + r.YMax) / 2, r.ZMax) });
            }
            return hits;
        }

        private class Candidate
        {
            internal G3DLayer Layer;
            internal long Id;
            internal int SceneIndex;
            internal IGeometry Geometry;
        }

        private static IEnumerable<Candidate> Candidates(SceneControl control, SelectOption option)
        {
            int sceneIndex = 0;
            foreach (Scene scene in control.Scenes)
            {
                foreach (G3DLayer layer in scene.RenderLayers)
                {
                    if (!layer.IsVisible || layer is TerrainLayer || layer is Group3DLayer)
                        continue;
                    if (option != null && !SceneLayerKind.Passes(layer, option.LayerCtrl))
                        continue;
                    foreach (long id in SceneData.FeatureIds(layer.GetData()))
                    {
                        // A hidden model is not drawn, so it is not picked either.
                        if (control.MarkOf(scene, layer.GetLayerRenderIndex(), id) == CustomDisplayType.HIDE)
                            continue;
                        IGeometry geometry = SceneData.Geometry(layer.GetData(), id);
                        if (geometry != null && (option == null || Wanted(geometry, option.DataType)))
                            yield return new Candidate { Layer = layer, Id = id, SceneIndex = sceneIndex, Geometry = geometry };
                    }
                }
                sceneIndex++;
            }
        }

        private static bool Wanted(IGeometry geometry, SelectDataType type)
        {
            switch (type)
            {
                case SelectDataType.Point: return geometry is GeoPoints;
                case SelectDataType.Line: return geometry is IGeoLine || geometry is GeoLines;
                case SelectDataType.Region: return geometry is GeoPolygon;
            }
            return true;
        }

        private static bool HitTest(IGeometry geometry, double x, double y, double tolerance, out double z)
        {
            z = 0;
            bool hit = false;
            double top = double.MinValue, h;
            foreach (SceneData.Shape shape in SceneData.Shapes(geometry))
            {
                Dots3D d = shape.Dots;
                switch (shape.Kind)
                {
                    case SceneData.ShapeKind.Triangles:
                        // Seen from above: the highest of the triangles under the point (of every surface).
                        uint[] t = shape.Triangles;
                        for (int i = 0; t != null && i + 2 < t.Length; i += 3)
                            if (InTriangle(d.GetItem((int)t[i]), d.GetItem((int)t[i + 1]), d.GetItem((int)t[i + 2]), x, y, out h)
                                || Upright(d.GetItem((int)t[i]), d.GetItem((int)t[i + 1]), d.GetItem((int)t[i + 2]), x, y, tolerance, out h))
                            {
                                hit = true;
                                top = Math.Max(top, h);
                            }
                        break;
                    case SceneData.ShapeKind.Ring:
                        if (InRing(d, x, y))
                        {
                            z = d.Count > 0 ? d.GetItem(0).Z : 0;
                            return true;
                        }
                        break;
                    case SceneData.ShapeKind.Line:
                        for (int i = 1; i < d.Count; i++)
                            if (NearSegment(d.GetItem(i - 1), d.GetItem(i), x, y, tolerance, out z))
                                return true;
                        break;
                    case SceneData.ShapeKind.Points:
                        for (int i = 0; i < d.Count; i++)
                        {
                            Dot3D p = d.GetItem(i);
                            if (Math.Abs(p.X - x) <= tolerance && Math.Abs(p.Y - y) <= tolerance)
                            {
                                z = p.Z;
                                return true;
                            }
                        }
                        break;
                }
            }
            if (hit)
                z = top;
            return hit;
        }

        internal static bool InTriangle(Dot3D a, Dot3D b, Dot3D c, double x, double y, out double z)
        {
            z = 0;
            double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
            if (Math.Abs(det) < 1e-12)
                return false;
            double l1 = ((b.Y - c.Y) * (x - c.X) + (c.X - b.X) * (y - c.Y)) / det;
            double l2 = ((c.Y - a.Y) * (x - c.X) + (a.X - c.X) * (y - c.Y)) / det;
            double l3 = 1 - l1 - l2;
            if (l1 < -1e-9 || l2 < -1e-9 || l3 < -1e-9)
                return false;
            z = l1 * a.Z + l2 * b.Z + l3 * c.Z;
            return true;
        }

        // An upright triangle (a line seen from above) is hit near its footprint; the height is its top.
        private static bool Upright(Dot3D a, Dot3D b, Dot3D c, double x, double y, double tolerance, out double z)
        {
            z = Math.Max(a.Z, Math.Max(b.Z, c.Z));
            double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
            double span = Math.Max(Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y), Math.Abs(a.X - c.X) + Math.Abs(a.Y - c.Y));
            if (Math.Abs(det) > 1e-9 * Math.Max(1, span * span))
                return false;
            double dz;
            return NearSegment(a, b, x, y, tolerance, out dz) || NearSegment(b, c, x, y, tolerance, out dz) || NearSegment(a, c, x, y, tolerance, out dz);
        }

        internal static bool InRing(Dots3D ring, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                Dot3D a = ring.GetItem(i), b = ring.GetItem(j);
                if ((a.Y > y) != (b.Y > y) && x < (b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        private static bool NearSegment(Dot3D a, Dot3D b, double x, double y, double tolerance, out double z)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            double t = len2 > 0 ? Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len2)) : 0;
            double px = a.X + t * dx, py = a.Y + t * dy;
            z = a.Z + t * (b.Z - a.Z);
            return (px - x) * (px - x) + (py - y) * (py - y) <= tolerance * tolerance;
        }
    }
}
