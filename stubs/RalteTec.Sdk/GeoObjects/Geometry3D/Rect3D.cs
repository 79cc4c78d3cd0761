// Stand-in for the GIS SDK's 3D box (a range in X, Y and Z).
namespace RalteTec.GeoObjects.Geometry3D
{
    public class Rect3D
    {
        public Rect3D()
        {
        }

        public Rect3D(double xMin, double yMin, double zMin, double xMax, double yMax, double zMax)
        {
            XMin = xMin;
            YMin = yMin;
            ZMin = zMin;
            XMax = xMax;
            YMax = yMax;
            ZMax = zMax;
        }

        public double XMin { get; set; }
        public double YMin { get; set; }
        public double ZMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
        public double ZMax { get; set; }

        public Rect3D Clone()
        {
            return new Rect3D(XMin, YMin, ZMin, XMax, YMax, ZMax);
        }

        // Grows this box to hold the other one (used by the geometry stand-ins).
        internal void Union(Rect3D other)
        {
            if (other == null)
                return;
            XMin = System.Math.Min(XMin, other.XMin); XMax = System.Math.Max(XMax, other.XMax);
            YMin = System.Math.Min(YMin, other.YMin); YMax = System.Math.Max(YMax, other.YMax);
            ZMin = System.Math.Min(ZMin, other.ZMin); ZMax = System.Math.Max(ZMax, other.ZMax);
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return XMin + "," + YMin + "," + ZMin + "," + XMax + "," + YMax + "," + ZMax;
        }
    }
}
