// Stand-in for the GIS SDK's image layer over a map server (tiles or a vector map service).
namespace RalteTec.GeoMap
{
    public class ImageLayer : MapLayer
    {
        private MapServer mapServer;

        public MapServer MapServer
        {
            get { return mapServer; }
            set
            {
                mapServer = value;
                URL = value != null ? value.URL : "";
            }
        }

        public override LayerType Type
        {
            get { return LayerType.RasterLayer; }
        }

        public override bool ConnectData()
        {
            bool ok = mapServer != null && mapServer.IsValid;
            AttachData(ok ? mapServer : null);
            return ok;
        }
    }
}
