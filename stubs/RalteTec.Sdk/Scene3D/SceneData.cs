// Stand-in for the GIS SDK's scene data access: opening layer data by URL and reading features' geometry (used by the scene stand-ins).
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    internal static class SceneData
    {
        // The class or raster the URL names, opened.
        internal static IBasCls Open(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            if (!url.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase) && System.IO.File.Exists(url))
            {
                // A grid file (a terrain's elevations).
                RalteTec.GeoDataBase.GeoRaster.RasterDataSet grid = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
                return grid.OpenByURL(url, RalteTec.GeoDataBase.GeoRaster.RasAccessType.Read) ? grid : null;
            }
            if (url.IndexOf("/ras/", System.StringComparison.OrdinalIgnoreCase) > 0)
            {
                RalteTec.GeoDataBase.GeoRaster.RasterDataSet raster = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet();
                return raster.Open(url) ? raster : null;
            }
            SFeatureCls sfcls = new SFeatureCls();
            return sfcls.Open(url) ? sfcls : null;
        }

        internal static IEnumerable<long> FeatureIds(IBasCls cls)
        {
            SFeatureCls sfcls = cls as SFeatureCls;
            return sfcls != null && sfcls.core.Data != null ? new List<long>(sfcls.core.Data.Rows.Keys) : new List<long>();
        }

        internal static IGeometry Geometry(IBasCls cls, long id)
        {
            IVectorCls vcls = cls as IVectorCls;
            return vcls != null ? vcls.GetGeometry(id) : null;
        }

        // Every 3D point of the geometry, by the pieces it is drawn with.
        internal static List<Shape> Shapes(IGeometry geometry)
        {
            List<Shape> shapes = new List<Shape>();
            AddShapes(geometry, shapes);
            return shapes;
        }

        private static void AddShapes(IGeometry geometry, List<Shape> shapes)
        {
            if (geometry is GeoAnySurface)
            {
                GeoAnySurface s = geometry as GeoAnySurface;
                shapes.Add(new Shape(ShapeKind.Triangles, s.GetPoints(), s.GetTriangles()));
            }
            else if (geometry is GeoAnyEntity)
            {
                GeoAnyEntity e = geometry as GeoAnyEntity;
                for (int i = 0; i < e.GetSurfaceNum(); i++)
                    AddShapes(e.GetSurface(i), shapes);
            }
            else if (geometry is GeoMultiSurface)
            {
                GeoMultiSurface m = geometry as GeoMultiSurface;
                for (int i = 0; i < m.GetNum(); i++)
                    AddShapes(m.Get(i), shapes);
            }
            else if (geometry is GeoMultiEntity)
            {
                GeoMultiEntity m = geometry as GeoMultiEntity;
                for (int i = 0; i < m.GetNum(); i++)
                    AddShapes(m.Get(i), shapes);
            }
            else if (geometry is GeoPolygon)
            {
                GeoPolygon p = geometry as GeoPolygon;
                for (int i = 0; i < p.CircleNum; i++)
                {
                    GeoLines ring = p.Get(i);
                    for (int j = 0; j < ring.Count; j++)
                        shapes.Add(new Shape(ShapeKind.Ring, ring.GetLine(j).Get3Dots(), null));
                }
            }
            else if (geometry is GeoLines)
            {
                GeoLines lines = geometry as GeoLines;
                for (int i = 0; i < lines.Count; i++)
                    shapes.Add(new Shape(ShapeKind.Line, lines.GetLine(i).Get3Dots(), null));
            }
            else if (geometry is IGeoLine)
                shapes.Add(new Shape(ShapeKind.Line, (geometry as IGeoLine).Get3Dots(), null));
            else if (geometry is GeoPoints)
                shapes.Add(new Shape(ShapeKind.Points, (geometry as GeoPoints).GetDots(), null));
        }

        internal static Rect3D Extent(IGeometry geometry)
        {
            Rect3D rect = null;
            foreach (Shape shape in Shapes(geometry))
            {
                if (shape.Dots == null || shape.Dots.Count == 0)
                    continue;
                Rect3D r = shape.Dots.CalRect();
                if (rect == null)
                    rect = r;
                else
                    rect.Union(r);
            }
            return rect;
        }

        // The box around the layer's data (its features, or its terrain).
        internal static Rect3D Extent(G3DLayer layer)
        {
            Terrain terrain = Terrain.Of(layer);
            if (terrain != null)
                return terrain.Extent;
            Rect3D rect = null;
            IBasCls cls = layer.GetData();
            foreach (long id in FeatureIds(cls))
            {
                Rect3D r = Extent(Geometry(cls, id));
                if (r == null)
                    continue;
                if (rect == null)
                    rect = r;
                else
                    rect.Union(r);
            }
            return rect;
        }

        internal static Rect3D Extent(G3DLayer layer, long id)
        {
            return Extent(Geometry(layer.GetData(), id));
        }

        // The height of the scenes at the point: the terrain there, or the top of the models there, or 0.
        internal static double HeightAt(SceneControl control, double x, double y)
        {
            Terrain terrain = Terrain.Find(control);
            double z;
            if (terrain != null && terrain.TryHeight(x, y, out z))
                return z;
            foreach (ScenePick.Hit hit in ScenePick.AtWorld(control, x, y, null, 0))
                return hit.Position.Z;
            return 0;
        }

        internal enum ShapeKind { Triangles, Line, Ring, Points }

        internal class Shape
        {
            internal Shape(ShapeKind kind, Dots3D dots, uint[] triangles)
            {
                Kind = kind;
                Dots = dots ?? new Dots3D();
                Triangles = triangles;
            }

            internal ShapeKind Kind { get; private set; }
            internal Dots3D Dots { get; private set; }
            internal uint[] Triangles { get; private set; }
        }
    }
}
