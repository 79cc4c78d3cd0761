// Stand-in for the GIS SDK's sheet-number utility: the national standard map sheet numbers (1:1,000,000 sheets
// of 6 by 4 degrees, subdivided per scale), longitudes and latitudes as DDDMMSS.ss values, northern hemisphere.
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoObjects.SpatialRef
{
    public class FrmNoUtility
    {
        private const double MillionLon = 6 * 3600, MillionLat = 4 * 3600;

        /// <summary>Sheet width and height (seconds) and scale letter of the scale; false for a scale without standard sheets.</summary>
        private static bool SheetOf(ScaleType scale, out double dLon, out double dLat, out char code)
        {
            double[] lon = { 112.5, 225, 450, 900, 1800, 0, 5400, 10800, 21600 };
            string codes = "HGFED\0CBA";
            int i = (int)scale - 1;
            dLon = dLat = 0;
            code = '\0';
            if (i < 0 || i >= lon.Length || lon[i] == 0)
                return false;
            dLon = lon[i];
            dLat = lon[i] * 2 / 3;
            code = codes[i];
            return true;
        }

        /// <summary>The central meridian (DDDMMSS) of a 6- or 3-degree zone.</summary>
        public static object CalCenterByZone(int nZone, bool arg2)
        {
            return (arg2 ? 6.0 * nZone - 3 : 3.0 * nZone) * 10000;
        }

        /// <summary>The 6-degree (arg2) or 3-degree zone of a longitude (DDDMMSS).</summary>
        public static int CalZoneByLon(double lon, bool arg2)
        {
            double degree = AngleConvert.DMSToD(lon);
            return arg2 ? (int)Math.Floor(degree / 6) + 1 : (int)Math.Floor((degree + 1.5) / 3);
        }

        /// <summary>
        /// The number of the sheet at the point: with arg4/arg5 false, the sheet west/south of a point on a sheet
        /// edge is meant instead of the one east/north of it. Null for a scale without standard sheets.
        /// </summary>
        public static string CalFrmNoByLonLat(double xMin, double yMin, RalteTec.GeoObjects.Geometry.ScaleType scaleType, bool arg4, bool arg5)
        {
            double dLon, dLat;
            char code;
            if (!SheetOf(scaleType, out dLon, out dLat, out code))
                return null;
            const double eps = 0.001;
            double lon = AngleConvert.DMSToS(xMin) + (arg4 ? eps : -eps) + 180 * 3600;
            double lat = Math.Abs(AngleConvert.DMSToS(yMin) + (arg5 ? eps : -eps));
            int millionRow = (int)Math.Floor(lat / MillionLat);
            int millionCol = (int)Math.Floor(lon / MillionLon) + 1;
            string number = ((char)('A' + millionRow)).ToString() + millionCol.ToString("00");
            if (scaleType == ScaleType.GST_100000)
                return number;
            int rows = (int)Math.Round(MillionLat / dLat);
            int row = rows - (int)Math.Floor((lat - millionRow * MillionLat) / dLat);
            int col = (int)Math.Floor((lon - (millionCol - 1) * MillionLon) / dLon) + 1;
            return number + code + row.ToString("000") + col.ToString("000");
        }

        public static string CalFrmNoByLonLat(double xMin, double yMin, int scale, bool arg4, bool arg5)
        {
            return CalFrmNoByLonLat(xMin, yMin, (ScaleType)scale, arg4, arg5);
        }

        /// <summary>The range (DDDMMSS) of a sheet; null for a number that is not a standard one.</summary>
        public static RalteTec.GeoObjects.Geometry.Rect CalRangeByFrmNo(string arg1)
        {
            FrmNoInfo info = ParseFrmNoInfo(arg1);
            if (info == null)
                return null;
            double dLon, dLat;
            char code;
            SheetOf(info.Scale, out dLon, out dLat, out code);
            double x0 = (int.Parse(arg1.Substring(1, 2)) - 1) * MillionLon - 180 * 3600;
            double y0 = (arg1[0] - 'A') * MillionLat;
            if (arg1.Length == 3)
                return Dms(x0, y0, x0 + MillionLon, y0 + MillionLat);
            int rows = (int)Math.Round(MillionLat / dLat);
            int row = int.Parse(arg1.Substring(4, 3)), col = int.Parse(arg1.Substring(7, 3));
            double x = x0 + (col - 1) * dLon, y = y0 + (rows - row) * dLat;
            return Dms(x, y, x + dLon, y + dLat);
        }

        /// <summary>A range given in seconds as DDDMMSS values.</summary>
        private static Rect Dms(double x1, double y1, double x2, double y2)
        {
            return new Rect(AngleConvert.DToDMS(x1 / 3600), AngleConvert.DToDMS(y1 / 3600), AngleConvert.DToDMS(x2 / 3600), AngleConvert.DToDMS(y2 / 3600));
        }

        /// <summary>The scale of a well-formed sheet number; null when it is not one.</summary>
        public static RalteTec.GeoObjects.Geometry.FrmNoInfo ParseFrmNoInfo(string arg1)
        {
            if (string.IsNullOrEmpty(arg1) || (arg1.Length != 3 && arg1.Length != 10) || arg1[0] < 'A' || arg1[0] > 'V')
                return null;
            int millionCol;
            if (!int.TryParse(arg1.Substring(1, 2), out millionCol) || millionCol < 1 || millionCol > 60)
                return null;
            if (arg1.Length == 3)
                return new FrmNoInfo { North = true, Scale = ScaleType.GST_100000, Type = MapFrmType.Type_New };
            foreach (ScaleType scale in Enum.GetValues(typeof(ScaleType)))
            {
                double dLon, dLat;
                char code;
                if (scale == ScaleType.GST_100000 || !SheetOf(scale, out dLon, out dLat, out code) || code != arg1[3])
                    continue;
                int row, col, count = (int)Math.Round(MillionLon / dLon);
                if (!int.TryParse(arg1.Substring(4, 3), out row) || !int.TryParse(arg1.Substring(7, 3), out col)
                    || row < 1 || row > count || col < 1 || col > count)
                    return null;
                return new FrmNoInfo { North = true, Scale = scale, Type = MapFrmType.Type_New };
            }
            return null;
        }
    }
}
