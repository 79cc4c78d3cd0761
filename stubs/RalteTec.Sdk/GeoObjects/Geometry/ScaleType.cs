// Stand-in for the GIS SDK's map sheet scales (numbered in the order of the standard series; the 1:200000 world sheet between 1:50000 and 1:25000).
namespace RalteTec.GeoObjects.Geometry
{
    public enum ScaleType
    {
        GST_1000000 = 1,
        GST_500000 = 2,
        GST_250000 = 3,
        GST_100000 = 4,
        GST_50000 = 5,
        WD200000 = 6,
        Scale_20w = WD200000,
        GST_25000 = 7,
        GST_10000 = 8,
        GST_5000 = 9,
        GST_2500 = 10,
        GST_1000 = 11,
        GST_500 = 12,
    }
}
