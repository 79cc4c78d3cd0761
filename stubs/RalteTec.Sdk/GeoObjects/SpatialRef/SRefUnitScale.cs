// Stand-in for the GIS SDK's coordinate conversion between spatial references, as far as the stand-in's
// references go: their length/angle units and scale rate (no map projection between geographic and plane).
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
            if (from == null || to == null || IsGeographic(from) != IsGeographic(to))
                return false;
            double f = IsGeographic(from) ? Factor(from.AngUnit) : Factor(from.Unit);
            double t = IsGeographic(to) ? Factor(to.AngUnit) : Factor(to.Unit);
            double scale = f / (from.Rate == 0 ? 1 : from.Rate) * (to.Rate == 0 ? 1 : to.Rate) / t;
            x *= scale;
            y *= scale;
            return true;
        }
    }
}
