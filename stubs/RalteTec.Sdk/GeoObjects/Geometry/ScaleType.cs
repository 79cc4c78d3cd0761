// Stand-in for the GIS SDK's map sheet scales (named by a tenth of the scale's denominator, GST_5000 = 1:50000; numbered from the largest scale, the 1:200000 world sheet between 1:100000 and 1:250000).
namespace RalteTec.GeoObjects.Geometry
{
    public enum ScaleType
    {
        GST_500 = 1,
        GST_1000 = 2,
        GST_2500 = 3,
        GST_5000 = 4,
        GST_10000 = 5,
        WD200000 = 6,
        Scale_20w = WD200000,
        GST_25000 = 7,
        GST_50000 = 8,
        GST_100000 = 9,
    }
}
