// Stand-in for the GIS SDK's coordinate conversion between spatial references, as far as the stand-in's
// references go: their length/angle units and scale rate, and the Gauss-Kruger projection between geographic and plane
// and between two such planes (on each plane reference's ellipsoid; no datum shift unless an ellipsoid transformation is given: then the point goes
// to longitude and latitude, to earth-centred X, Y, Z on the transformation's source ellipsoid, through its three shifts
// or seven parameters (the Bursa model: shifts in metres, rotations in seconds, scale in ppm) and back onto its
// destination ellipsoid).
namespace RalteTec.GeoObjects.SpatialRef
{
    internal static class SRefUnitScale
    {
        /// <summary>Metres (linear units) or degrees (angular units) per unit.</summary>
        internal static double Factor(SRefLenUnit unit)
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
        /// Converts (x, y) given in the map units of one reference into the map units of another: through longitude and
        /// latitude where either is a Gauss-Kruger plane or one is geographic, else by units (both geographic, or two planes of
        /// one projection); between other projections the coordinates are kept. False when kept.
        /// </summary>
        internal static bool Convert(SRefData from, SRefData to, ref double x, ref double y)
        {
            if (from == null || to == null)
                return false;
            if (IsGeographic(from) != IsGeographic(to) || IsGauss(from) || IsGauss(to))
                return Project(from, to, ref x, ref y);
            if ((from.Type == SRefType.SRT_PRJ || to.Type == SRefType.SRT_PRJ) && !IsGeographic(from) && (from.Type != to.Type || from.ProjName != to.ProjName
                || from.ProjType != to.ProjType || from.Spheroid != to.Spheroid || from.Zone != to.Zone || from.ZoneType != to.ZoneType || !Equals(from.Lon, to.Lon)))
                return false;
            double f = IsGeographic(from) ? Factor(from.AngUnit) : Factor(from.Unit);
            double t = IsGeographic(to) ? Factor(to.AngUnit) : Factor(to.Unit);
            double scale = f / (from.Rate == 0 ? 1 : from.Rate) * (to.Rate == 0 ? 1 : to.Rate) / t;
            x *= scale;
            y *= scale;
            return true;
        }

        /// <summary>Metres on the ground per map unit: for a geographic reference along the parallel of the latitude given (in its units).</summary>
        internal static double MetresPerUnit(SRefData sref, double lat)
        {
            if (!IsGeographic(sref))
                return Factor(sref.Unit) * Rate(sref);
            double[] e = Ellipsoid(sref.Spheroid);
            double e2 = 2 * e[1] - e[1] * e[1], b = lat * Factor(sref.AngUnit) * System.Math.PI / 180;
            return e[0] * System.Math.Cos(b) / System.Math.Sqrt(1 - e2 * System.Math.Sin(b) * System.Math.Sin(b)) * System.Math.PI / 180 * Factor(sref.AngUnit);
        }

        private static bool IsGauss(SRefData sref)
        {
            return sref.Type == SRefType.SRT_PRJ && sref.ProjName != null && sref.ProjName.IndexOf("Gauss", System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>The semi-major axis (metres) and flattening of an ellipsoid kind.</summary>
        internal static double[] Ellipsoid(SRefEPType kind)
        {
            switch (kind)
            {
                case SRefEPType.EPGeodeticBeijing54: return new[] { 6378245, 1 / 298.3 };
                default: return new[] { 6378140, 1 / 298.257 };
            }
        }

        /// <summary>Between geographic references and Gauss-Kruger planes, through longitude and latitude (false for other references: kept).</summary>
        private static bool Project(SRefData from, SRefData to, ref double x, ref double y)
        {
            if (!(IsGeographic(from) || IsGauss(from)) || !(IsGeographic(to) || IsGauss(to)))
                return false;
            double[] lonLat = ToDegrees(from, x, y);
            if (IsGeographic(to))
            {
                x = lonLat[0] / Factor(to.AngUnit);
                y = lonLat[1] / Factor(to.AngUnit);
            }
            else
                ToPlane(to, lonLat[0], lonLat[1], ref x, ref y);
            return true;
        }

        // The central meridian of a Gauss-Kruger plane, and its map units per metre on the ground (a plane in paper units at
        // 1:Rate, 1:1万 in millimetres: one unit is 10 m on the ground).
        private static double Centre(SRefData plane)
        {
            return plane.Lon is double && (double)plane.Lon != 0 ? AngleConvert.DMSToD((double)plane.Lon)
                : plane.ZoneType == SRefZoneType.ThreeZone ? plane.Zone * 3 : plane.Zone * 6 - 3;
        }

        private static double Rate(SRefData plane)
        {
            return plane.Rate == 0 ? 1 : plane.Rate;
        }

        /// <summary>Longitude and latitude (degrees) of a point of a geographic or Gauss-Kruger reference.</summary>
        private static double[] ToDegrees(SRefData sref, double x, double y)
        {
            if (IsGeographic(sref))
                return new[] { x * Factor(sref.AngUnit), y * Factor(sref.AngUnit) };
            double[] e = Ellipsoid(sref.Spheroid);
            return GaussInverse(e[0], e[1], x * Factor(sref.Unit) * Rate(sref), y * Factor(sref.Unit) * Rate(sref), Centre(sref));
        }

        /// <summary>A point given by longitude and latitude (degrees) in the map units of a Gauss-Kruger plane.</summary>
        private static void ToPlane(SRefData plane, double lon, double lat, ref double x, ref double y)
        {
            double[] e = Ellipsoid(plane.Spheroid);
            double[] en = GaussForward(e[0], e[1], lon, lat, Centre(plane));
            x = en[0] / Rate(plane) / Factor(plane.Unit);
            y = en[1] / Rate(plane) / Factor(plane.Unit);
        }

        /// <summary>
        /// Converts (x, y) from one reference into another through an ellipsoid transformation (each reference geographic or a
        /// Gauss-Kruger plane); without one, or for other references, as Convert does. False when kept.
        /// </summary>
        internal static bool Convert(SRefData from, SRefData to, RalteTec.GeoObjects.Geometry.ElpTransParam param, ref double x, ref double y)
        {
            if (param == null || from == null || to == null || !(IsGeographic(from) || IsGauss(from)) || !(IsGeographic(to) || IsGauss(to)))
                return Convert(from, to, ref x, ref y);
            double[] lonLat = ToDegrees(from, x, y);
            lonLat = Transform(param, lonLat[0], lonLat[1]);
            if (IsGeographic(to))
            {
                x = lonLat[0] / Factor(to.AngUnit);
                y = lonLat[1] / Factor(to.AngUnit);
            }
            else
                ToPlane(to, lonLat[0], lonLat[1], ref x, ref y);
            return true;
        }

        /// <summary>Longitude and latitude (degrees) on the transformation's source ellipsoid to those on its destination ellipsoid.</summary>
        private static double[] Transform(RalteTec.GeoObjects.Geometry.ElpTransParam p, double lon, double lat)
        {
            double[] src = Ellipsoid((SRefEPType)p.SourceElp), dst = Ellipsoid((SRefEPType)p.DestElp);
            double e2 = 2 * src[1] - src[1] * src[1], b = lat * System.Math.PI / 180, l = lon * System.Math.PI / 180;
            double n = src[0] / System.Math.Sqrt(1 - e2 * System.Math.Sin(b) * System.Math.Sin(b));
            double x = n * System.Math.Cos(b) * System.Math.Cos(l), y = n * System.Math.Cos(b) * System.Math.Sin(l), z = n * (1 - e2) * System.Math.Sin(b);
            // Three parameters shift only; seven also turn (seconds) and scale (ppm).
            double seconds = p.TransType == 1 ? System.Math.PI / 180 / 3600 : 0, rx = p.Rx * seconds, ry = p.Ry * seconds, rz = p.Rz * seconds;
            double m = p.TransType == 1 ? p.Dm * 1e-6 : 0;
            double x2 = p.Dx + (1 + m) * x + rz * y - ry * z, y2 = p.Dy + (1 + m) * y - rz * x + rx * z, z2 = p.Dz + (1 + m) * z + ry * x - rx * y;
            // Back to latitude on the destination ellipsoid, by iteration (the height is left out).
            e2 = 2 * dst[1] - dst[1] * dst[1];
            double r = System.Math.Sqrt(x2 * x2 + y2 * y2), lat2 = System.Math.Atan2(z2, r * (1 - e2));
            for (int i = 0; i < 10; i++)
            {
                double n2 = dst[0] / System.Math.Sqrt(1 - e2 * System.Math.Sin(lat2) * System.Math.Sin(lat2)), h = r / System.Math.Cos(lat2) - n2;
                lat2 = System.Math.Atan2(z2, r * (1 - e2 * n2 / (n2 + h)));
            }
            return new[] { System.Math.Atan2(y2, x2) * 180 / System.Math.PI, lat2 * 180 / System.Math.PI };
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
