// Stand-in for the GIS SDK's append layer callback.
namespace RalteTec.GeoMap
{
    public delegate void AppendLayerCallback(RalteTec.GeoMap.MapLayer layer);
}
