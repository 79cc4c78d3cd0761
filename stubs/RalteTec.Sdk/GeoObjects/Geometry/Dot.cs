// Stand-in for the GIS SDK's 2D point.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class Dot : IGeometry, System.IDisposable
    {
        [System.NonSerialized]
        private System.IntPtr nativeCopy;

        /// <summary>The native engine's copy of this value (X, Y as doubles), refreshed on each read.</summary>
        public System.IntPtr Handle
        {
            get
            {
                if (nativeCopy == System.IntPtr.Zero)
                    nativeCopy = System.Runtime.InteropServices.Marshal.AllocHGlobal(16);
                unsafe
                {
                    double* p = (double*)nativeCopy;
                    p[0] = X; p[1] = Y;
                }
                return nativeCopy;
            }
        }

        public Dot()
        {
        }

        public Dot(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public GeometryType Type
        {
            get { return GeometryType.GeoPoint; }
        }

        public Dot Clone()
        {
            return new Dot(X, Y);
        }

        IGeometry IGeometry.Clone()
        {
            return Clone();
        }

        public Rect CalRect()
        {
            return new Rect(X, Y, X, Y);
        }

        /// <summary>The point in another spatial reference (units and rate converted, Gauss-Kruger between geographic and plane).</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            double x = X, y = Y;
            RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(fromSref, toSRef, ref x, ref y);
            return new Dot(x, y);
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
