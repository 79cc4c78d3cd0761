// Stand-in for the GIS SDK's kinds of map server, by name.
namespace RalteTec.GeoMap
{
    public enum MapServerType
    {
        TileServer = 0,
        VectorMapServer = 1,
        ArcGIS_IMSHttp = 2
    }
}
