// Stand-in for the GIS SDK's update symbol handler.
namespace RalteTec.GeoMap
{
    public delegate void UpdateSymbolHandler(RalteTec.GeoMap.Symbol symbol);
}
