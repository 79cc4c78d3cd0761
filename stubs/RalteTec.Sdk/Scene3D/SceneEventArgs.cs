// Stand-in for the GIS SDK's scene layer-removal event data.
using System;

namespace RalteTec.Scene3D
{
    public class SceneEventArgs : EventArgs
    {
        public SceneEventArgs(G3DLayer removedLayer)
        {
            RemovedLayer = removedLayer;
        }

        public G3DLayer RemovedLayer { get; private set; }
    }
}
