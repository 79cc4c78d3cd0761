// Stand-in for the GIS SDK's theme calculator.
namespace RalteTec.GeoMap
{
    public static class ThemeCalculator
    {
        public static void CalculateMinimaxValue(RalteTec.GeoDataBase.IVectorCls vecCls, string currFieldExp, out double minValue, out double maxValue)
        {
            minValue = default;
            maxValue = default;
        }
        public static void CalculateUniqueValues(RalteTec.GeoDataBase.IVectorCls vectorcls, string str, out System.Collections.Generic.List<string> uniqueValues)
        {
            uniqueValues = default;
        }
    }
}
