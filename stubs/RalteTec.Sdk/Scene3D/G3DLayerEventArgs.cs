// Stand-in for the GIS SDK's 3D layer event data: which property of a 3D layer changed.
using System;

namespace RalteTec.Scene3D
{
    public class G3DLayerEventArgs : EventArgs
    {
        public G3DLayerEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
