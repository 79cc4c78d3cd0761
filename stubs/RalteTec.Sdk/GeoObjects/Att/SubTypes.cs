// Stand-in for the GIS SDK's sub types: the subtypes of a class, in order.
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Att
{
    [System.Serializable]
    public class SubTypes
    {
        private readonly List<SubType> items = new List<SubType>();

        public SubType GetItem(int i)
        {
            return items[i];
        }

        public SubType this[int i]
        {
            get { return items[i]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Append(SubType subType)
        {
            items.Add(subType);
        }
    }
}
