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
        /// <summary>A DDDMMSS.ss value in decimal degrees.</summary>
        public static double DMSToD(double returnValue)
        {
            return DMSToS(returnValue) / 3600;
        }
        /// <summary>Decimal degrees as a DDDMMSS.ss value.</summary>
        public static double DToDMS(double returnValue)
        {
            double sign = returnValue < 0 ? -1 : 1;
            double seconds = Math.Round(Math.Abs(returnValue) * 3600, 6);
            double degrees = Math.Floor(seconds / 3600);
            double minutes = Math.Floor((seconds - degrees * 3600) / 60);
            return sign * (degrees * 10000 + minutes * 100 + (seconds - degrees * 3600 - minutes * 60));
        }
    }
}
