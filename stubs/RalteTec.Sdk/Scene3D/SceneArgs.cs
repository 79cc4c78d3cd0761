// Stand-in for the GIS SDK's scene property event data (the scene is spelled Sence by callers).
using System;

namespace RalteTec.Scene3D
{
    public class SceneArgs : EventArgs
    {
        public SceneArgs(Scene scene, string propertyName)
        {
            Sence = scene;
            PropertyName = propertyName;
        }

        public Scene Sence { get; private set; }
        public string PropertyName { get; private set; }
    }
}
