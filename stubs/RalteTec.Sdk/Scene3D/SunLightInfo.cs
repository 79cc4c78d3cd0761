// Stand-in for the GIS SDK's sunlight settings: the time (and its zone, in minutes, east of Greenwich negative), ambient
// light, and in plane mode the sun's altitude and azimuth in degrees.
using System;

namespace RalteTec.Scene3D
{
    public class SunLightInfo
    {
        public DateTime SysTime { get; set; } = DateTime.Now;
        public int TimeZone { get; set; }
        public bool IsUseAmbient { get; set; }
        public bool IsPlaneMode { get; set; }
        public double AltitudeAngle { get; set; } = 45;
        public double AzimuthAngle { get; set; } = 180;
    }
}
