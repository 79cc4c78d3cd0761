// Stand-in for the GIS SDK's map layer help.
namespace RalteTec.GeoMap
{
    public static class MapLayerHelp
    {
        /// <summary>A vector layer on the simple feature or annotation class the URL names, connected to it; null when the URL names none.</summary>
        public static MapLayer CreateMapLayerByUrl(string layerUrl, bool arg2)
        {
            var layer = new VectorLayer { URL = layerUrl };
            layer.ConnectData();
            if (layer.GetData() == null)
                return null;
            layer.Name = layer.GetData().ClsName;
            return layer;
        }
    }
}
