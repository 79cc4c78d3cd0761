// Stand-in for the GIS SDK's legend class info.
namespace RalteTec.GeoMap
{
    public class LegendClassInfo
    {
        public int LegendClassID { get; set; }
        public string LegendClassName { get; set; }
    }
}
