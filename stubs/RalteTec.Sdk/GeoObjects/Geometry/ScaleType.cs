// Stand-in for the GIS SDK's scale type.
namespace RalteTec.GeoObjects.Geometry
{
    public class ScaleType
    {
        public static ScaleType GST_1000 { get; set; }
        public static ScaleType GST_10000 { get; set; }
        public static ScaleType GST_100000 { get; set; }
        public static ScaleType GST_2500 { get; set; }
        public static ScaleType GST_25000 { get; set; }
        public static ScaleType GST_500 { get; set; }
        public static ScaleType GST_5000 { get; set; }
        public static ScaleType GST_50000 { get; set; }
        public static int Scale_20w { get; set; }
        public static int WD200000 { get; set; }
    }
}
