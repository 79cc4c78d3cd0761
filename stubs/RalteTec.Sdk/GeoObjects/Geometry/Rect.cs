// Stand-in for the GIS SDK's rectangle (a range in map, logical or device coordinates).
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class Rect
    {
        [System.NonSerialized]
        private System.IntPtr nativeCopy;

        /// <summary>The native engine's copy of this value (XMin, YMin, XMax, YMax as doubles), refreshed on each read.</summary>
        public System.IntPtr Handle
        {
            get
            {
                if (nativeCopy == System.IntPtr.Zero)
                    nativeCopy = System.Runtime.InteropServices.Marshal.AllocHGlobal(32);
                unsafe
                {
                    double* p = (double*)nativeCopy;
                    p[0] = XMin; p[1] = YMin; p[2] = XMax; p[3] = YMax;
                }
                return nativeCopy;
            }
        }

        public Rect()
        {
        }

        public Rect(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = xMin;
            YMin = yMin;
            XMax = xMax;
            YMax = yMax;
        }

        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }

        public Rect Clone()
        {
            return new Rect(XMin, YMin, XMax, YMax);
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return XMin + "," + YMin + "," + XMax + "," + YMax;
        }
    }
}
