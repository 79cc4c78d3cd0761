// Stand-in for the GIS SDK's point geometry: one 3D point.
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoPoint : IGeometry, System.IDisposable
    {
        public GeoPoint()
            : this(new Dot3D(0, 0, 0))
        {
        }

        public GeoPoint(Dot3D dot)
        {
            Dot = dot ?? new Dot3D(0, 0, 0);
        }

        public GeoPoint(Dot dot)
            : this(dot == null ? null : new Dot3D(dot.X, dot.Y, 0))
        {
        }

        public Dot3D Dot { get; set; }

        public GeometryType Type
        {
            get { return GeometryType.GeoPoint; }
        }

        public double Length
        {
            get { return 0; }
        }

        public Rect CalRect()
        {
            return new Rect(Dot.X, Dot.Y, Dot.X, Dot.Y);
        }

        public GeoPoint Clone()
        {
            return new GeoPoint(new Dot3D(Dot.X, Dot.Y, Dot.Z));
        }

        IGeometry IGeometry.Clone()
        {
            return Clone();
        }

        /// <summary>The point in another spatial reference (as SRefUnitScale converts it); null when it cannot be converted.</summary>
        public IGeometry TransSRS(SRefData fromSref, SRefData toSRef)
        {
            GeoPoint point = Clone();
            double x = point.Dot.X, y = point.Dot.Y;
            if (!SRefUnitScale.Convert(fromSref, toSRef, ref x, ref y))
                return null;
            point.Dot = new Dot3D(x, y, point.Dot.Z);
            return point;
        }

        public void Dispose()
        {
        }
        public Dot3D Get()
        {
            return Dot;
        }
        /// <summary>The point in another spatial reference through an ellipsoid transformation (as TransSRS without one when it is null); null when it cannot be converted.</summary>
        public object TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData pSrcSRS, RalteTec.GeoObjects.SpatialRef.SRefData pDestSRS, ElpTransParam param)
        {
            GeoPoint point = Clone();
            double x = point.Dot.X, y = point.Dot.Y;
            if (!SRefUnitScale.Convert(pSrcSRS, pDestSRS, param, ref x, ref y))
                return null;
            point.Dot = new Dot3D(x, y, point.Dot.Z);
            return point;
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
