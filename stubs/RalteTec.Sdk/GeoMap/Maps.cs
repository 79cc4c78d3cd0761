// Stand-in for the GIS SDK's map collection of a document.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class Maps
    {
        public delegate void RemoveMapHandle(object sender, MapsEventArgs e);

        private readonly List<Map> maps = new List<Map>();
        private readonly Document owner;

        public Maps()
        {
        }

        internal Maps(Document owner)
        {
            this.owner = owner;
        }

        public event RemoveMapHandle RemoveMap;

        public int Count
        {
            get { return maps.Count; }
        }

        public Map GetMap(int index)
        {
            return index >= 0 && index < maps.Count ? maps[index] : null;
        }

        public Map this[int index]
        {
            get { return GetMap(index); }
        }

        /// <summary>Adds a map and returns its index.</summary>
        public int Append(Map map)
        {
            if (map == null)
                return -1;
            map.Parent = owner;
            maps.Add(map);
            if (owner != null)
                owner.SetDirty();
            return maps.Count - 1;
        }

        public int IndexOf(Map map)
        {
            return maps.IndexOf(map);
        }

        public bool Remove(int index)
        {
            if (index < 0 || index >= maps.Count)
                return false;
            Map map = maps[index];
            maps.RemoveAt(index);
            map.Parent = null;
            if (owner != null)
                owner.SetDirty();
            RemoveMap?.Invoke(this, new MapsEventArgs(map));
            return true;
        }

        public bool Remove(Map map)
        {
            return Remove(maps.IndexOf(map));
        }

        internal void Clear()
        {
            maps.Clear();
        }
    }
}
