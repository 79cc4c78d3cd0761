// Stand-in for the GIS SDK's layer event data: which property of a layer changed.
using System;

namespace RalteTec.GeoMap
{
    public class LayerEventArgs : EventArgs
    {
        public LayerEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
        public MapLayer Layer { get; set; }
    }
}
