// Stand-in for the GIS SDK's ways a map-set layer shows its map set (the sheet table, the data, or both).
namespace RalteTec.GeoMap
{
    public enum MapSetDspMode
    {
        Table = 0,
        Data = 1,
        TableAndData = 2
    }
}
