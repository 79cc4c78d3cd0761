// Stand-in for the GIS SDK's rule manager of a database: rules by id, each on a class.
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RuleMng
    {
        private readonly SortedDictionary<int, KeyValuePair<int, IRule>> rules = new SortedDictionary<int, KeyValuePair<int, IRule>>();
        private int nextID = 1;

        /// <summary>Stores a rule on a class; returns its id, or 0 when the rule is null.</summary>
        public int Append(int clsID, IRule rule)
        {
            if (rule == null)
                return 0;
            int id = nextID++;
            rules[id] = new KeyValuePair<int, IRule>(clsID, rule);
            return id;
        }

        public IRule Get(int ruleID, out int clsID)
        {
            KeyValuePair<int, IRule> pair;
            if (rules.TryGetValue(ruleID, out pair))
            {
                clsID = pair.Key;
                return pair.Value;
            }
            clsID = 0;
            return null;
        }

        /// <summary>The ids of the rules of that kind on a class (clsID 0: on every class).</summary>
        public List<int> GetIDList(int clsID, RuleType type)
        {
            return rules.Where(p => (clsID == 0 || p.Value.Key == clsID) && p.Value.Value.Type == type).Select(p => p.Key).ToList();
        }

        public List<int> GetIDList(RuleType type)
        {
            return GetIDList(0, type);
        }

        public bool Delete(int ruleID)
        {
            return rules.Remove(ruleID);
        }
    }
}
