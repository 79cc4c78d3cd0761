// Stand-in for the GIS SDK's map event data: which property of which map changed.
using System;

namespace RalteTec.GeoMap
{
    public class MapEventArgs : EventArgs
    {
        public MapEventArgs(Map map, string propertyName)
        {
            Map = map;
            PropertyName = propertyName;
        }

        public Map Map { get; private set; }
        public string PropertyName { get; private set; }
    }
}
