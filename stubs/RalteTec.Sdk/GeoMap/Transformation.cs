// Stand-in for the GIS SDK's view transformation: window pixels <-> logical (map) coordinates of a view.
// Map and logical coordinates are the same here (no projection engine); the y axis points up.
using System;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap
{
    public class Transformation
    {
        private Rect dispRect = new Rect(0, 0, 100, 100);
        private Rect deviceRect = new Rect(0, 0, 100, 100);
        private SRefData sourceSRef;
        private SRefData targetSRef;

        public bool IsProjTrans { get; set; }

        /// <summary>Logical units per device pixel.</summary>
        public double DispScale
        {
            get
            {
                Rect shown = GetDispRect();
                double width = Math.Max(1, deviceRect.XMax - deviceRect.XMin);
                return (shown.XMax - shown.XMin) / width;
            }
        }

        public void SetDeviceRect(Rect rect)
        {
            if (rect != null && rect.XMax > rect.XMin && rect.YMax > rect.YMin)
                deviceRect = rect.Clone();
        }

        public void SetClientRect(Rect rect)
        {
            SetDeviceRect(rect);
        }

        public Rect GetDeviceRect()
        {
            return deviceRect.Clone();
        }

        public void SetDispRect(Rect rect)
        {
            if (rect != null && rect.XMax > rect.XMin && rect.YMax > rect.YMin)
                dispRect = rect.Clone();
        }

        /// <summary>The logical rectangle shown: the one set, widened to the device's aspect ratio.</summary>
        public Rect GetDispRect()
        {
            double dw = deviceRect.XMax - deviceRect.XMin, dh = deviceRect.YMax - deviceRect.YMin;
            double w = dispRect.XMax - dispRect.XMin, h = dispRect.YMax - dispRect.YMin;
            double cx = (dispRect.XMin + dispRect.XMax) / 2, cy = (dispRect.YMin + dispRect.YMax) / 2;
            if (w / h < dw / dh)
                w = h * dw / dh;
            else
                h = w * dh / dw;
            return new Rect(cx - w / 2, cy - h / 2, cx + w / 2, cy + h / 2);
        }

        public void SetSourceSRef(SRefData sref)
        {
            sourceSRef = sref;
        }

        public SRefData GetSourceSRef()
        {
            return sourceSRef;
        }

        public void SetTargetSRef(SRefData sref)
        {
            targetSRef = sref;
        }

        public SRefData GetTargetSRef()
        {
            return targetSRef;
        }

        public bool WpToLp(double wx, double wy, ref double lx, ref double ly)
        {
            Rect shown = GetDispRect();
            double scale = (shown.XMax - shown.XMin) / (deviceRect.XMax - deviceRect.XMin);
            lx = shown.XMin + (wx - deviceRect.XMin) * scale;
            ly = shown.YMax - (wy - deviceRect.YMin) * scale;
            return true;
        }

        public Dot WpToLp(double wx, double wy)
        {
            double lx = 0, ly = 0;
            WpToLp(wx, wy, ref lx, ref ly);
            return new Dot(lx, ly);
        }

        public bool LpToWp(double lx, double ly, ref double wx, ref double wy)
        {
            Rect shown = GetDispRect();
            double scale = (deviceRect.XMax - deviceRect.XMin) / (shown.XMax - shown.XMin);
            wx = deviceRect.XMin + (lx - shown.XMin) * scale;
            wy = deviceRect.YMin + (shown.YMax - ly) * scale;
            // A point got from a pixel gives that pixel back exactly, not one rounded a hair away from it.
            double px = Math.Round(wx), py = Math.Round(wy), bx = 0, by = 0;
            WpToLp(px, py, ref bx, ref by);
            wx = bx == lx ? px : wx;
            wy = by == ly ? py : wy;
            return true;
        }

        public bool LpToWp(double lx, double ly, ref int wx, ref int wy)
        {
            double x = 0, y = 0;
            LpToWp(lx, ly, ref x, ref y);
            wx = (int)Math.Round(x);
            wy = (int)Math.Round(y);
            return true;
        }

        public bool LpToMp(double lx, double ly, ref double mx, ref double my)
        {
            mx = lx;
            my = ly;
            return true;
        }

        public bool MpToLp(double mx, double my, ref double lx, ref double ly)
        {
            lx = mx;
            ly = my;
            return true;
        }

        public bool LpToDp(double lx, double ly, ref double dx, ref double dy)
        {
            LpToWp(lx, ly, ref dx, ref dy);
            return true;
        }

        public bool LpToDp(double lx, double ly, ref int dx, ref int dy)
        {
            LpToWp(lx, ly, ref dx, ref dy);
            return true;
        }

        public bool DpToLp(double dx, double dy, ref double lx, ref double ly)
        {
            WpToLp(dx, dy, ref lx, ref ly);
            return true;
        }

        public bool MpToDp(double mx, double my, ref double dx, ref double dy)
        {
            LpToWp(mx, my, ref dx, ref dy);
            return true;
        }

        public bool MpToDp(double mx, double my, ref int dx, ref int dy)
        {
            LpToWp(mx, my, ref dx, ref dy);
            return true;
        }

        public bool DpToMp(double dx, double dy, ref double mx, ref double my)
        {
            WpToLp(dx, dy, ref mx, ref my);
            return true;
        }
    }
}
