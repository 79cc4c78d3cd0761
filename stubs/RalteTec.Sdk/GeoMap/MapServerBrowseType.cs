// Stand-in for the GIS SDK's kinds of map server browsing.
namespace RalteTec.GeoMap
{
    public enum MapServerBrowseType
    {
        Tile = 0,
        Vector = 1
    }
}
