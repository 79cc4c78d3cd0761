// Stand-in for the GIS SDK's edge-to-edge connection rule of a network: which classes (subtypes) an edge class may join.
using System.Collections.Generic;

namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class E2ERule : IRule
    {
        private readonly List<int[]> items = new List<int[]>();

        public string Name { get; set; }
        public RuleType Type
        {
            get { return RuleType.E2ERuleInFD; }
        }
        public int FromClsID { get; set; }
        public int FromSubType { get; set; }
        public int ToClsID { get; set; }
        public int ToSubType { get; set; }

        public int Count
        {
            get { return items.Count; }
        }

        public void Append(int clsID, int subType)
        {
            items.Add(new[] { clsID, subType });
        }

        public void Get(int index, out int clsID, out int subType)
        {
            clsID = items[index][0];
            subType = items[index][1];
        }
        public string HelpString { get; set; }
    }
}
