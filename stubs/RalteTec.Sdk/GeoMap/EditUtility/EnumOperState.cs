// Stand-in for the GIS SDK's operation states: the common operation numbers the tip messages show (distance measuring is 14).
namespace RalteTec.GeoMap.EditUtility
{
    public static class EnumOperState
    {
        public const int Mes_MeasureDistance = 14;
    }
}
