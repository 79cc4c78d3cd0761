// Stand-in for the GIS SDK's map layer help.
namespace RalteTec.GeoMap
{
    public static class MapLayerHelp
    {
        public static MapLayer CreateMapLayerByUrl(string layerUrl, bool arg2)
        {
            return default;
        }
    }
}
