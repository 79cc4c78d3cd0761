// Stand-in for the GIS SDK's statistical type.
namespace RalteTec.GeoObjects.Att
{
    public enum StatisticalType
    {
        STATISTICAL_COUNT,
        STATISTICAL_SUM,
        STATISTICAL_MAX,
        STATISTICAL_MIN,
        STATISTICAL_AV,
        STATISTICAL_AVG,
    }
}
