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
        /// <summary>Joins another selection to this one: replaces it (Reset), adds to it (Add), keeps what both hold (Intersection) or takes it away (Subtract).</summary>
        public void Union(SelectSet sltSet, UnionMode unionMode_Instead)
        {
            List<SelectSetItem> other = sltSet != null ? sltSet.Get() : new List<SelectSetItem>();
            switch (unionMode_Instead)
            {
                case UnionMode.Reset:
                    items.Clear();
                    foreach (SelectSetItem item in other)
                        items.Add(item);
                    break;
                case UnionMode.Add:
                    foreach (SelectSetItem item in other)
                        AddIds(item.Layer, item.IDList);
                    break;
                case UnionMode.Intersection:
                    foreach (SelectSetItem item in items.ToList())
                    {
                        SelectSetItem match = other.FirstOrDefault(o => o.Layer == item.Layer);
                        item.IDList.RemoveAll(id => match == null || !match.IDList.Contains(id));
                        if (item.IDList.Count == 0)
                            items.Remove(item);
                    }
                    break;
                default:
                    foreach (SelectSetItem o in other)
                    {
                        SelectSetItem item = items.FirstOrDefault(i => i.Layer == o.Layer);
                        if (item == null)
                            continue;
                        item.IDList.RemoveAll(o.IDList.Contains);
                        if (item.IDList.Count == 0)
                            items.Remove(item);
                    }
                    break;
            }
            SelectSetChanged?.Invoke(this);
        }

        private void AddIds(MapLayer layer, List<long> ids)
        {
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
        }

        /// <summary>Selects the rows of a record set in the layer.</summary>
        public void Append(MapLayer layer, RalteTec.GeoDataBase.RecordSet recordSet)
        {
            if (recordSet == null)
                return;
            var ids = new List<long>();
            int pos = recordSet.CursorPos;
            for (bool more = recordSet.MoveFirst(); more; more = recordSet.MoveNext())
                ids.Add(recordSet.CurrentID);
            recordSet.CursorPos = pos;
            Append(layer, ids);
        }
        public void Remove(MapLayer layer, long oID)
        {
            Remove(layer, new List<long> { oID });
        }
    }
}
