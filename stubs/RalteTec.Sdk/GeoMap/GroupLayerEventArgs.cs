// Stand-in for the GIS SDK's layer-removal event data of a map or group layer.
using System;

namespace RalteTec.GeoMap
{
    public class GroupLayerEventArgs : EventArgs
    {
        public GroupLayerEventArgs(MapLayer removedLayer)
        {
            RemovedLayer = removedLayer;
        }

        public MapLayer RemovedLayer { get; private set; }
    }
}
