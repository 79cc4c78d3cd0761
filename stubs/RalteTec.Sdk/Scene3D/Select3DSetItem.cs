// Stand-in for the GIS SDK's selection of one scene layer: the layer and the ids of its selected features.
using System.Collections.Generic;

namespace RalteTec.Scene3D
{
    public class Select3DSetItem
    {
        public Select3DSetItem(G3DLayer layer, List<long> ids)
        {
            Layer = layer;
            IDList = ids ?? new List<long>();
        }

        public G3DLayer Layer { get; private set; }
        public List<long> IDList { get; private set; }
    }
}
