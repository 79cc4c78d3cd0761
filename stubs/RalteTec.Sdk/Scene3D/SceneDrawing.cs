// Stand-in for the GIS SDK's scene renderer, drawn plainly from straight above with GDI+ (used by the scene control).
using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    internal static class SceneDrawing
    {
        private static readonly Color[] layerColors = { Color.LightGray, Color.LightGreen, Color.LightSkyBlue, Color.Khaki, Color.Plum, Color.Salmon };

        internal static void Draw(SceneControl control, Graphics g)
        {
            foreach (Scene scene in control.Scenes)
            {
                foreach (G3DLayer layer in scene.RenderLayers)
                {
                    if (!layer.IsVisible)
                        continue;
                    Terrain terrain = Terrain.Of(layer);
                    if (terrain != null)
                    {
                        DrawTerrain(control, g, terrain);
                        continue;
                    }
                    int index = layer.GetLayerRenderIndex();
                    Color color = layerColors[Math.Max(0, index) % layerColors.Length];
                    foreach (long id in SceneData.FeatureIds(layer.GetData()))
                    {
                        CustomDisplayType? mark = control.MarkOf(scene, index, id);
                        if (mark == CustomDisplayType.HIDE)
                            continue;
                        Color c = mark == null ? color : mark == CustomDisplayType.Transparent ? Color.FromArgb(80, color) : Color.Red;
                        Dot3D offset;
                        control.Offsets.TryGetValue(new KeyValuePair<G3DLayer, long>(layer, id), out offset);
                        DrawGeometry(control, g, SceneData.Geometry(layer.GetData(), id), c, offset);
                    }
                }
                foreach (Render3DElement element in scene.AllElements)
                    if (element.Visible && element.Position != null)
                        DrawElement(control, g, element);
            }
            using (Brush b = new SolidBrush(Color.White))
                foreach (Dots3D dots in control.DotClouds)
                    for (int i = 0; i < dots.Count; i++)
                    {
                        PointF p = control.ToScreen(dots.GetItem(i).X, dots.GetItem(i).Y);
                        g.FillRectangle(b, p.X - 1, p.Y - 1, 2, 2);
                    }
            foreach (Model model in control.Models)
                DrawGeometry(control, g, model.Geometry, Color.Yellow, null);
            foreach (Graphics3D graphics in control.GraphicsList)
                foreach (KeyValuePair<uint, Model> m in graphics.Models)
                    DrawGeometry(control, g, m.Value.Geometry, graphics.IsHighlighted(m.Key) ? Color.Orange : m.Value.Info is SurfaceInfo ? RalteTec.GeoMap.ColorLibrary.Default.GetColor(m.Value.Info.FillColor) : Color.Yellow, null);
        }

        private static void DrawGeometry(SceneControl control, Graphics g, IGeometry geometry, Color color, Dot3D offset)
        {
            if (geometry == null)
                return;
            double dx = offset != null ? offset.X : 0, dy = offset != null ? offset.Y : 0;
            using (Pen pen = new Pen(color))
            using (Brush brush = new SolidBrush(color))
                foreach (SceneData.Shape shape in SceneData.Shapes(geometry))
                {
                    Dots3D d = shape.Dots;
                    PointF[] pts = new PointF[d.Count];
                    for (int i = 0; i < d.Count; i++)
                        pts[i] = control.ToScreen(d.GetItem(i).X + dx, d.GetItem(i).Y + dy);
                    switch (shape.Kind)
                    {
                        case SceneData.ShapeKind.Triangles:
                            uint[] t = shape.Triangles;
                            for (int i = 0; t != null && i + 2 < t.Length; i += 3)
                            {
                                PointF[] tri = { pts[t[i]], pts[t[i + 1]], pts[t[i + 2]] };
                                if (control.SunDirection != null)
                                    using (Brush shade = new SolidBrush(Lit(color, control.SunDirection, d.GetItem((int)t[i]), d.GetItem((int)t[i + 1]), d.GetItem((int)t[i + 2]))))
                                        g.FillPolygon(shade, tri);
                                g.DrawPolygon(pen, tri);
                            }
                            break;
                        case SceneData.ShapeKind.Ring:
                            if (pts.Length > 1)
                                g.DrawPolygon(pen, pts);
                            break;
                        case SceneData.ShapeKind.Line:
                            if (pts.Length > 1)
                                g.DrawLines(pen, pts);
                            break;
                        case SceneData.ShapeKind.Points:
                            foreach (PointF p in pts)
                                g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                            break;
                    }
                }
        }

        // The colour of a triangle lit by the sun: its share of the light by the angle between its normal and the sun.
        private static Color Lit(Color color, double[] sun, Dot3D a, Dot3D b, Dot3D c)
        {
            double alt = sun[0] * Math.PI / 180, az = sun[1] * Math.PI / 180;
            double sx = Math.Cos(alt) * Math.Sin(az), sy = Math.Cos(alt) * Math.Cos(az), sz = Math.Sin(alt);
            double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z, vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
            double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
            double len = Math.Sqrt(nx * nx + ny * ny + nz * nz);
            double light = len > 0 ? Math.Abs(nx * sx + ny * sy + nz * sz) / len : 0;
            double k = sz <= 0 ? 0.2 : 0.2 + 0.8 * light;
            return Color.FromArgb(150, (int)(color.R * k), (int)(color.G * k), (int)(color.B * k));
        }

        // The grid's cells shaded from dark (low) to light (high).
        private static void DrawTerrain(SceneControl control, Graphics g, Terrain terrain)
        {
            Rect3D extent = terrain.Extent;
            double span = Math.Max(extent.ZMax - extent.ZMin, 1e-9);
            for (int r = 0; r < terrain.Rows; r++)
                for (int c = 0; c < terrain.Columns; c++)
                {
                    Dot3D center = terrain.CellCenter(c, r);
                    int shade = 60 + (int)(140 * (center.Z - extent.ZMin) / span);
                    PointF a = control.ToScreen(center.X - terrain.CellWidth / 2, center.Y + terrain.CellHeight / 2);
                    PointF b = control.ToScreen(center.X + terrain.CellWidth / 2, center.Y - terrain.CellHeight / 2);
                    using (Brush brush = new SolidBrush(Color.FromArgb(shade / 2, shade, shade / 3)))
                        g.FillRectangle(brush, a.X, a.Y, Math.Max(1, b.X - a.X), Math.Max(1, b.Y - a.Y));
                }
        }

        private static void DrawElement(SceneControl control, Graphics g, Render3DElement element)
        {
            PointF p = control.ToScreen(element.Position.X, element.Position.Y);
            WaterElement water = element as WaterElement;
            if (water != null)
            {
                double w = 0, h = 0;
                water.GetSize(ref w, ref h);
                PointF a = control.ToScreen(element.Position.X - w / 2, element.Position.Y + h / 2);
                PointF b = control.ToScreen(element.Position.X + w / 2, element.Position.Y - h / 2);
                using (Brush brush = new SolidBrush(Color.FromArgb(120, Color.DodgerBlue)))
                    g.FillRectangle(brush, a.X, a.Y, Math.Max(2, b.X - a.X), Math.Max(2, b.Y - a.Y));
                return;
            }
            using (Pen pen = new Pen(Color.White))
                for (int i = 0; i < 8; i++)
                {
                    double angle = i * Math.PI / 4;
                    g.DrawLine(pen, p.X, p.Y, p.X + (float)(8 * Math.Cos(angle)), p.Y + (float)(8 * Math.Sin(angle)));
                }
        }
    }
}
