// Stand-in for the GIS SDK's 3D layer over a map server.
using RalteTec.GeoMap;

namespace RalteTec.Scene3D
{
    public class Server3DLayer : G3DLayer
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

        public override bool ConnectData()
        {
            bool ok = mapServer != null && mapServer.IsValid;
            AttachData(ok ? mapServer : null);
            return ok;
        }
    }
}
