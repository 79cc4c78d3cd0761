// Stand-in for the GIS SDK's 3D point.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class Dot3D
    {
        [System.NonSerialized]
        private System.IntPtr nativeCopy;

        /// <summary>The native engine's copy of this value (X, Y, Z as doubles), refreshed on each read.</summary>
        public System.IntPtr Handle
        {
            get
            {
                if (nativeCopy == System.IntPtr.Zero)
                    nativeCopy = System.Runtime.InteropServices.Marshal.AllocHGlobal(24);
                unsafe
                {
                    double* p = (double*)nativeCopy;
                    p[0] = X; p[1] = Y; p[2] = Z;
                }
                return nativeCopy;
            }
        }

        public Dot3D()
        {
        }

        public Dot3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Dot3D Clone()
        {
            return new Dot3D(X, Y, Z);
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return X + "," + Y + "," + Z;
        }
    }
}
