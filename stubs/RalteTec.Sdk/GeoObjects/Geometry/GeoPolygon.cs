// Stand-in for the GIS SDK's polygon (one or more areas, each a set of rings).
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    public class GeoPolygon : IGeometry, System.IDisposable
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
            return default;
        }
        public bool Contains(GeoPolygon outCir)
        {
            return default;
        }
        public bool Disjoint(GeoPolygon inPol)
        {
            return default;
        }
        public bool Intersects(IGeometry anyLine, object cleanRadius)
        {
            return default;
        }
        public bool Intersects(GeoPolygon outCir)
        {
            return default;
        }
        public bool Overlaps(IGeometry anyLine, object cleanRadius)
        {
            return default;
        }
        /// <summary>The polygon in another spatial reference (no projection engine: the coordinates are kept).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData mapProj, RalteTec.GeoObjects.SpatialRef.SRefData layerProj)
        {
            return Clone();
        }
        public Dots3D[] Dots { get; set; }
        public bool Contains(GeoPoint geoPoint)
        {
            return default;
        }
    }
}
