// Stand-in for the GIS SDK's scene collection of a document.
using System.Collections.Generic;
using RalteTec.GeoMap;

namespace RalteTec.Scene3D
{
    public class Scenes
    {
        public delegate void RemoveSceneHandle(object sender, ScenesEventArgs e);

        private readonly List<Scene> scenes = new List<Scene>();
        private readonly Document owner;

        public Scenes()
        {
        }

        internal Scenes(Document owner)
        {
            this.owner = owner;
        }

        public event RemoveSceneHandle RemoveScene;

        public int Count
        {
            get { return scenes.Count; }
        }

        public Scene GetScene(int index)
        {
            return index >= 0 && index < scenes.Count ? scenes[index] : null;
        }

        public int Append(Scene scene)
        {
            if (scene == null)
                return -1;
            scene.Parent = owner;
            scenes.Add(scene);
            if (owner != null)
                owner.SetDirty();
            return scenes.Count - 1;
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= scenes.Count)
                return false;
            Scene scene = scenes[index];
            scenes.RemoveAt(index);
            scene.Parent = null;
            if (owner != null)
                owner.SetDirty();
            RemoveScene?.Invoke(this, new ScenesEventArgs(scene));
            return true;
        }

        public bool Remove(Scene scene)
        {
            return Remove(scenes.IndexOf(scene));
        }
    }
}
