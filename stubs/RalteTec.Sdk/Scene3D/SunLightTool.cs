// Stand-in for the GIS SDK's sunlight tool: lights a scene from where the sun stands for the settings.
using System;

namespace RalteTec.Scene3D
{
    public class SunLightTool : BasTool
    {
        private readonly SceneControl control;
        private SunLightInfo info = new SunLightInfo();

        public SunLightTool(SceneControl control)
        {
            this.control = control;
        }

        public void SetInfo(SunLightInfo info)
        {
            if (info != null)
                this.info = info;
            if (IsStarted)
                control.Invalidate();
        }

        public override void Start()
        {
            base.Start();
            control.SunDirection = SunDirection();
            control.Invalidate();
        }

        public override void Stop()
        {
            base.Stop();
            control.SunDirection = null;
            control.Invalidate();
        }

        // The sun's altitude and azimuth in degrees: as given in plane mode, else from the time at the scene's
        // longitude (the zone's meridian) and latitude (the view centre when it reads as degrees, else the equator).
        internal double[] SunDirection()
        {
            if (info.IsPlaneMode)
                return new[] { info.AltitudeAngle, info.AzimuthAngle };
            double lon = -info.TimeZone / 4.0, lat = 0, x = 0, y = 0, z = 0, h = 0, t = 0;
            control.GetViewPos(ref x, ref y, ref z, ref h, ref t);
            if (Math.Abs(y) <= 90 && Math.Abs(x) <= 180)
            {
                lon = x;
                lat = y;
            }
            DateTime utc = info.SysTime.AddMinutes(info.TimeZone);
            double day = utc.DayOfYear, hours = utc.TimeOfDay.TotalHours;
            double decl = 23.44 * Math.Sin(2 * Math.PI * (284 + day) / 365.0) * Math.PI / 180;
            double hourAngle = (hours + lon / 15.0 - 12) * 15 * Math.PI / 180;
            double phi = lat * Math.PI / 180;
            double sinAlt = Math.Sin(phi) * Math.Sin(decl) + Math.Cos(phi) * Math.Cos(decl) * Math.Cos(hourAngle);
            double alt = Math.Asin(Math.Max(-1, Math.Min(1, sinAlt)));
            double az = Math.Atan2(Math.Sin(hourAngle), Math.Cos(hourAngle) * Math.Sin(phi) - Math.Tan(decl) * Math.Cos(phi));
            return new[] { alt * 180 / Math.PI, (az * 180 / Math.PI + 180 + 360) % 360 };
        }
    }
}
