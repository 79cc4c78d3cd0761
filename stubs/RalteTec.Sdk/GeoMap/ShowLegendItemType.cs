// Stand-in for the GIS SDK's show legend item type.
namespace RalteTec.GeoMap
{
    [System.Flags]
    public enum ShowLegendItemType
    {
        Point = 1,
        Line = 2,
        Region = 4,
        Annotation = 8,
    }
}
