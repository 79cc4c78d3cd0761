// Stand-in for the GIS SDK's angle conversions.
using System;

namespace RalteTec.GeoObjects.SpatialRef
{
    public static class AngleConvert
    {
        /// <summary>A DDDMMSS.ss value in seconds.</summary>
        public static double DMSToS(double dms)
        {
            double sign = dms < 0 ? -1 : 1;
            dms = Math.Abs(dms);
            double degrees = Math.Floor(dms / 10000);
            double minutes = Math.Floor((dms - degrees * 10000) / 100);
            double seconds = dms - degrees * 10000 - minutes * 100;
            return sign * (degrees * 3600 + minutes * 60 + seconds);
        }
        public static double DMSToD(double returnValue)
        {
            return default;
        }
        public static double DToDMS(double returnValue)
        {
            return default;
        }
    }
}
