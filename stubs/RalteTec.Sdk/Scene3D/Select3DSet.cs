// Stand-in for the GIS SDK's scene selection: selected features per layer.
using System.Collections.Generic;

namespace RalteTec.Scene3D
{
    public class Select3DSet
    {
        private readonly List<Select3DSetItem> items = new List<Select3DSetItem>();

        public List<Select3DSetItem> Get()
        {
            return new List<Select3DSetItem>(items);
        }

        /// <summary>Adds the feature to the layer's item (made when missing).</summary>
        public void Append(G3DLayer layer, long id)
        {
            Select3DSetItem item = items.Find(i => i.Layer == layer);
            if (item == null)
            {
                item = new Select3DSetItem(layer, new List<long>());
                items.Add(item);
            }
            if (!item.IDList.Contains(id))
                item.IDList.Add(id);
        }

        public void Remove(G3DLayer layer)
        {
            items.RemoveAll(i => i.Layer == layer);
        }

        public void Clear()
        {
            items.Clear();
        }
    }
}
