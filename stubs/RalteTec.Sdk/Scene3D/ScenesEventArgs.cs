// Stand-in for the GIS SDK's scene-collection event data: the scene that was removed.
using System;

namespace RalteTec.Scene3D
{
    public class ScenesEventArgs : EventArgs
    {
        public ScenesEventArgs(Scene removedScene)
        {
            RemovedScene = removedScene;
        }

        public Scene RemovedScene { get; private set; }
    }
}
