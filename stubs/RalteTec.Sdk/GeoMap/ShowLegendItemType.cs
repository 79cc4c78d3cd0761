// Stand-in for the GIS SDK's show legend item type.
namespace RalteTec.GeoMap
{
    public enum ShowLegendItemType
    {
        Point,
        Line,
        Region,
        Annotation,
    }
}
