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

        /// <summary>A copy in the target spatial reference, point by point (as Dot.TransSRS; heights kept).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            GeoPoints copy = (GeoPoints)Clone();
            for (int i = 0; i < copy.dots.Count; i++)
            {
                Dot3D dot = copy.dots.GetItem(i);
                double x = dot.X, y = dot.Y;
                RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(fromSref, toSRef, ref x, ref y);
                copy.dots.SetItem(i, new Dot3D(x, y, dot.Z));
            }
            return copy;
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
