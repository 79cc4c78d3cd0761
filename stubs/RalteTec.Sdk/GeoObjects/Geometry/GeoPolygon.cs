// Stand-in for the GIS SDK's polygon (one or more areas, each a set of rings).
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoPolygon : IGeometry, IGeometryExp, System.IDisposable
    {
        private readonly List<GeoLines> circles = new List<GeoLines>();

        public GeometryType Type
        {
            get { return GeometryType.GeoPolygon; }
        }

        public int CircleNum
        {
            get { return circles.Count; }
        }

        public GeoLines Get(int index)
        {
            return circles[index];
        }

        public int Append(GeoLines lines)
        {
            circles.Add(lines);
            return circles.Count;
        }

        public Rect CalRect()
        {
            return GeoLines.Union(circles.ConvertAll(c => c.CalRect()));
        }

        public IGeometry Clone()
        {
            GeoPolygon copy = new GeoPolygon();
            foreach (GeoLines lines in circles)
                copy.Append((GeoLines)lines.Clone());
            return copy;
        }

        public void Dispose()
        {
        }
        public bool Contains(IGeometry anyLine, object cleanRadius)
        {
            return Contains(anyLine);
        }
        public bool Contains(GeoPolygon outCir)
        {
            return Contains((IGeometry)outCir);
        }
        /// <summary>The polygons have no point in common.</summary>
        public bool Disjoint(GeoPolygon inPol)
        {
            return inPol == null || !Intersects((IGeometry)inPol);
        }
        public bool Intersects(IGeometry anyLine, object cleanRadius)
        {
            return Intersects(anyLine);
        }
        /// <summary>The polygons' boundaries meet (cross or touch): a hole drawn inside an outline is refused so.</summary>
        public bool Intersects(GeoPolygon outCir)
        {
            return outCir != null && PlaneGeometry.AnyCross(PlaneGeometry.Segments(this), PlaneGeometry.Segments(outCir));
        }
        /// <summary>The geometry lies partly inside the polygon and partly outside.</summary>
        public bool Overlaps(IGeometry anyLine, object cleanRadius)
        {
            return Intersects(anyLine) && !Contains(anyLine);
        }
        /// <summary>The polygon in another spatial reference, ring by ring (as GeoLines.TransSRS).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData mapProj, RalteTec.GeoObjects.SpatialRef.SRefData layerProj)
        {
            GeoPolygon copy = new GeoPolygon();
            foreach (GeoLines lines in circles)
                copy.Append((GeoLines)lines.TransSRS(mapProj, layerProj));
            return copy;
        }
        /// <summary>Each ring's points; set, they become the rings (the first the outline, the others its holes).</summary>
        public Dots3D[] Dots
        {
            get
            {
                return circles.ConvertAll(c =>
                {
                    Dots3D dots = new Dots3D();
                    for (int i = 0; i < c.Count; i++)
                        dots.Append(c.GetLine(i).Get3Dots());
                    return dots;
                }).ToArray();
            }
            set
            {
                circles.Clear();
                foreach (Dots3D ring in value ?? new Dots3D[0])
                {
                    GeoLines lines = new GeoLines();
                    lines.Append(new GeoVarLine(ring));
                    circles.Add(lines);
                }
            }
        }

        /// <summary>Every point of the geometry lies inside the polygon and none of its segments crosses the boundary.</summary>
        public bool Contains(IGeometry geometry)
        {
            System.Collections.Generic.List<Dot> points = PlaneGeometry.Points(geometry);
            if (points.Count == 0)
                return false;
            foreach (Dot dot in points)
            {
                if (!PlaneGeometry.Inside(this, dot.X, dot.Y))
                    return false;
            }
            return !PlaneGeometry.AnyCross(PlaneGeometry.Segments(this), PlaneGeometry.Segments(geometry));
        }

        /// <summary>The geometry has a point inside the polygon, or crosses its boundary.</summary>
        public bool Intersects(IGeometry geometry)
        {
            foreach (Dot dot in PlaneGeometry.Points(geometry))
            {
                if (PlaneGeometry.Inside(this, dot.X, dot.Y))
                    return true;
            }
            if (geometry is GeoPolygon other)
            {
                foreach (Dot dot in PlaneGeometry.Points(this))
                {
                    if (PlaneGeometry.Inside(other, dot.X, dot.Y))
                        return true;
                }
            }
            return PlaneGeometry.AnyCross(PlaneGeometry.Segments(this), PlaneGeometry.Segments(geometry));
        }

        /// <summary>The polygon grown by the radius (the larger of the two): each ring moved away from the inside.</summary>
        public IGeometry Buffer(double leftRadius, double rightRadius)
        {
            double r = System.Math.Max(leftRadius, rightRadius);
            var rings = PlaneGeometry.Rings(this);
            var result = new System.Collections.Generic.List<System.Collections.Generic.List<Dot>>();
            for (int i = 0; i < rings.Count; i++)
                result.Add(PlaneGeometry.Offset(rings[i], i == 0 ? r : -r));
            return PlaneGeometry.Polygon(result);
        }
        public bool Contains(GeoPoint geoPoint)
        {
            return geoPoint != null && geoPoint.Dot != null && PlaneGeometry.Inside(this, geoPoint.Dot.X, geoPoint.Dot.Y);
        }

        /// <summary>The part of this polygon outside the other region.</summary>
        public IGeometry Difference(IGeometry another)
        {
            return PolygonOverlay.Difference(this, another);
        }

        /// <summary>The part of this polygon inside the other region.</summary>
        public IGeometry Intersection(IGeometry another)
        {
            return PolygonOverlay.Intersection(this, another);
        }

        /// <summary>The parts inside one of the two regions but not both.</summary>
        public IGeometry SymmetricDifference(IGeometry another)
        {
            return PolygonOverlay.SymmetricDifference(this, another);
        }

        /// <summary>The area inside either region.</summary>
        public IGeometry Union(IGeometry geom2)
        {
            return PolygonOverlay.Union(this, geom2);
        }

        /// <summary>The boundary: the ring as a line, or the rings as lines when there are holes.</summary>
        public object Boundary()
        {
            if (circles.Count == 1 && circles[0].Count == 1)
                return circles[0].GetLine(0).Clone();
            GeoLines lines = new GeoLines();
            foreach (GeoLines circle in circles)
                for (int i = 0; i < circle.Count; i++)
                    lines.Append((GeoVarLine)circle.GetLine(i).Clone());
            return lines;
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
