// Stand-in for the GIS SDK's map-collection event data: the map that was removed.
using System;

namespace RalteTec.GeoMap
{
    public class MapsEventArgs : EventArgs
    {
        public MapsEventArgs(Map removedMap)
        {
            RemovedMap = removedMap;
        }

        public Map RemovedMap { get; private set; }
    }
}
