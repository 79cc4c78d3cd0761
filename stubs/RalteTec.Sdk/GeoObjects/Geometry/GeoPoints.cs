// Stand-in for the GIS SDK's multipoint: a list of 3D points kept as one feature.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoPoints : IGeometry
    {
        private Dots3D dots = new Dots3D();

        public GeometryType Type
        {
            get { return GeometryType.GeoPoint; }
        }

        public int Count
        {
            get { return dots.Count; }
        }

        public int Append(Dot3D dot)
        {
            return dots.Append(dot);
        }

        public Dots3D GetDots()
        {
            return dots;
        }

        public Rect CalRect()
        {
            RalteTec.GeoObjects.Geometry3D.Rect3D r = dots.CalRect();
            return new Rect(r.XMin, r.YMin, r.XMax, r.YMax);
        }

        /// <summary>A copy in the target spatial reference: the same coordinates when both references are the same (or one is
        /// not given); null when they differ, as no projection is worked here.</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            return fromSref == null || toSRef == null || fromSref == toSRef ? Clone() : null;
        }

        public IGeometry Clone()
        {
            GeoPoints copy = new GeoPoints();
            copy.dots = dots.Clone();
            return copy;
        }

        public void Dispose()
        {
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
