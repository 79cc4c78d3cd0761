// Stand-in for the GIS SDK's select-set item: the ids selected in one layer.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class SelectSetItem
    {
        public SelectSetItem()
        {
            IDList = new List<long>();
        }

        public SelectSetItem(MapLayer layer, List<long> ids)
        {
            Layer = layer;
            IDList = ids ?? new List<long>();
        }

        public MapLayer Layer { get; set; }
        public List<long> IDList { get; set; }

        public void Dispose()
        {
        }
    }
}
