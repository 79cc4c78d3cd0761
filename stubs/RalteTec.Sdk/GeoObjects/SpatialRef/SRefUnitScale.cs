// Stand-in for the GIS SDK's coordinate conversion between spatial references, as far as the stand-in's
// references go: their length/angle units and scale rate, and the Gauss-Kruger projection between geographic and plane
// (on the plane reference's ellipsoid; no datum shift).
namespace RalteTec.GeoObjects.SpatialRef
{
    internal static class SRefUnitScale
    {
        /// <summary>Metres (linear units) or degrees (angular units) per unit.</summary>
        private static double Factor(SRefLenUnit unit)
        {
            switch (unit)
            {
                case SRefLenUnit.SRLU_KMeter: return 1000;
                case SRefLenUnit.SRLU_Decimeter: return 0.1;
                case SRefLenUnit.SRLU_Centimeter: return 0.01;
                case SRefLenUnit.SRLU_Millimeter: return 0.001;
                case SRefLenUnit.SRLU_Minute: return 1.0 / 60;
                case SRefLenUnit.SRLU_Sec: return 1.0 / 3600;
                case SRefLenUnit.enumSRefLenFoot: return 0.3048;
                case SRefLenUnit.enumSRefLenInch: return 0.0254;
                case SRefLenUnit.enumSRefLenMile: return 1609.344;
                case SRefLenUnit.enumSRefLenNauticalMile: return 1852;
                case SRefLenUnit.enumSRefLenYard: return 0.9144;
                case SRefLenUnit.enumSRefLenDecaMeter: return 10;
                default: return 1;
            }
        }

        private static bool IsGeographic(SRefData sref)
        {
            return sref.Type == SRefType.SRT_Geograph;
        }

        /// <summary>
        /// Converts (x, y) given in the map units of one reference into the map units of another: both plane or both
        /// geographic; otherwise (a projection would be needed) the coordinates are kept. False when kept.
        /// </summary>
        internal static bool Convert(SRefData from, SRefData to, ref double x, ref double y)
        {
            if (from == null || to == null)
                return false;
            if (IsGeographic(from) != IsGeographic(to))
                return Project(from, to, ref x, ref y);
            double f = IsGeographic(from) ? Factor(from.AngUnit) : Factor(from.Unit);
            double t = IsGeographic(to) ? Factor(to.AngUnit) : Factor(to.Unit);
            double scale = f / (from.Rate == 0 ? 1 : from.Rate) * (to.Rate == 0 ? 1 : to.Rate) / t;
            x *= scale;
            y *= scale;
            return true;
        }

        private static bool IsGauss(SRefData sref)
        {
            return sref.Type == SRefType.SRT_PRJ && sref.ProjName != null && sref.ProjName.IndexOf("Gauss", System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Between a geographic reference and a Gauss-Kruger plane (false for other projections: kept).</summary>
        private static bool Project(SRefData from, SRefData to, ref double x, ref double y)
        {
            SRefData plane = IsGeographic(from) ? to : from;
            if (!IsGauss(plane))
                return false;
            double a, f;
            switch (plane.Spheroid)
            {
                case SRefEPType.EPGeodeticBeijing54: a = 6378245; f = 1 / 298.3; break;
                default: a = 6378140; f = 1 / 298.257; break;
            }
            double centre = plane.Lon is double && (double)plane.Lon != 0 ? AngleConvert.DMSToD((double)plane.Lon)
                : plane.ZoneType == SRefZoneType.ThreeZone ? plane.Zone * 3 : plane.Zone * 6 - 3;
            // A plane in paper units at 1:Rate (1:1万 in millimetres: one unit is 10 m on the ground).
            double rate = plane.Rate == 0 ? 1 : plane.Rate;
            if (IsGeographic(from))
            {
                double[] en = GaussForward(a, f, x * Factor(from.AngUnit), y * Factor(from.AngUnit), centre);
                x = en[0] / rate / Factor(to.Unit);
                y = en[1] / rate / Factor(to.Unit);
            }
            else
            {
                double[] lonLat = GaussInverse(a, f, x * Factor(from.Unit) * rate, y * Factor(from.Unit) * rate, centre);
                x = lonLat[0] / Factor(to.AngUnit);
                y = lonLat[1] / Factor(to.AngUnit);
            }
            return true;
        }

        // The meridian arc from the equator to the latitude (radians), in metres.
        private static double Arc(double a, double e2, double b)
        {
            double e4 = e2 * e2, e6 = e4 * e2;
            double a0 = 1 + 3.0 / 4 * e2 + 45.0 / 64 * e4 + 175.0 / 256 * e6, a2 = 3.0 / 4 * e2 + 15.0 / 16 * e4 + 525.0 / 512 * e6;
            double a4 = 15.0 / 64 * e4 + 105.0 / 256 * e6, a6 = 35.0 / 512 * e6;
            return a * (1 - e2) * (a0 * b - a2 / 2 * System.Math.Sin(2 * b) + a4 / 4 * System.Math.Sin(4 * b) - a6 / 6 * System.Math.Sin(6 * b));
        }

        /// <summary>Longitude and latitude (degrees) to east (+500 km) and north (metres).</summary>
        private static double[] GaussForward(double a, double f, double lon, double lat, double centre)
        {
            double e2 = 2 * f - f * f, ep2 = e2 / (1 - e2);
            double b = lat * System.Math.PI / 180, l = (lon - centre) * System.Math.PI / 180;
            double sin = System.Math.Sin(b), cos = System.Math.Cos(b), t = System.Math.Tan(b), n2 = ep2 * cos * cos;
            double n = a / System.Math.Sqrt(1 - e2 * sin * sin), lc = l * cos;
            double north = Arc(a, e2, b) + n * t * (lc * lc / 2 + (5 - t * t + 9 * n2 + 4 * n2 * n2) * System.Math.Pow(lc, 4) / 24
                + (61 - 58 * t * t + System.Math.Pow(t, 4)) * System.Math.Pow(lc, 6) / 720);
            double east = n * (lc + (1 - t * t + n2) * System.Math.Pow(lc, 3) / 6
                + (5 - 18 * t * t + System.Math.Pow(t, 4) + 14 * n2 - 58 * t * t * n2) * System.Math.Pow(lc, 5) / 120) + 500000;
            return new[] { east, north };
        }

        /// <summary>East (+500 km) and north (metres) to longitude and latitude (degrees), from the footpoint latitude.</summary>
        private static double[] GaussInverse(double a, double f, double east, double north, double centre)
        {
            double e2 = 2 * f - f * f, ep2 = e2 / (1 - e2);
            double bf = north / a;
            for (int i = 0; i < 20; i++)
            {
                double s = System.Math.Sin(bf), radius = a * (1 - e2) / System.Math.Pow(1 - e2 * s * s, 1.5);
                double step = (north - Arc(a, e2, bf)) / radius;
                bf += step;
                if (System.Math.Abs(step) < 1e-14)
                    break;
            }
            double sin = System.Math.Sin(bf), cos = System.Math.Cos(bf), t = System.Math.Tan(bf), n2 = ep2 * cos * cos;
            double n = a / System.Math.Sqrt(1 - e2 * sin * sin), m = n * (1 - e2) / (1 - e2 * sin * sin), y = east - 500000;
            double lat = bf - t * y * y / (2 * m * n) + t * (5 + 3 * t * t + n2 - 9 * n2 * t * t) * System.Math.Pow(y, 4) / (24 * m * System.Math.Pow(n, 3))
                - t * (61 + 90 * t * t + 45 * System.Math.Pow(t, 4)) * System.Math.Pow(y, 6) / (720 * m * System.Math.Pow(n, 5));
            double lon = y / (n * cos) - (1 + 2 * t * t + n2) * System.Math.Pow(y, 3) / (6 * System.Math.Pow(n, 3) * cos)
                + (5 + 28 * t * t + 24 * System.Math.Pow(t, 4) + 6 * n2 + 8 * n2 * t * t) * System.Math.Pow(y, 5) / (120 * System.Math.Pow(n, 5) * cos);
            return new[] { centre + lon * 180 / System.Math.PI, lat * 180 / System.Math.PI };
        }
    }
}
