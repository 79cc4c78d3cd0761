// Stand-in for the GIS SDK's select set: the feature ids selected in each layer of a map.
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class SelectSet
    {
        public delegate void SelectSetChangedHandler(SelectSet selSet);

        private readonly List<SelectSetItem> items = new List<SelectSetItem>();

        public event SelectSetChangedHandler SelectSetChanged;

        /// <summary>A copy of the items, one per layer.</summary>
        public List<SelectSetItem> Get()
        {
            return items.Select(i => new SelectSetItem(i.Layer, new List<long>(i.IDList))).ToList();
        }

        /// <summary>The number of layers with a selection.</summary>
        public int Count
        {
            get { return items.Count; }
        }

        public int GetCount()
        {
            return items.Count;
        }

        public void Append(MapLayer layer, List<long> ids)
        {
            if (layer == null || ids == null)
                return;
            SelectSetItem item = items.FirstOrDefault(i => i.Layer == layer);
            if (item == null)
            {
                item = new SelectSetItem(layer, new List<long>());
                items.Add(item);
            }
            foreach (long id in ids)
            {
                if (!item.IDList.Contains(id))
                    item.IDList.Add(id);
            }
            SelectSetChanged?.Invoke(this);
        }

        public void Remove(MapLayer layer, List<long> ids)
        {
            SelectSetItem item = items.FirstOrDefault(i => i.Layer == layer);
            if (item == null)
                return;
            if (ids == null)
                item.IDList.Clear();
            else
                item.IDList.RemoveAll(ids.Contains);
            if (item.IDList.Count == 0)
                items.Remove(item);
            SelectSetChanged?.Invoke(this);
        }

        public void Clear()
        {
            items.Clear();
            SelectSetChanged?.Invoke(this);
        }
        public void Union(SelectSet sltSet, UnionMode unionMode_Instead)
        {
        }
        public void Append(MapLayer layer, RalteTec.GeoDataBase.RecordSet recordSet)
        {
        }
        public void Remove(MapLayer layer, long oID)
        {
        }
    }
}
