// Stand-in for the GIS SDK's domain manager of a database: domains by id, names unique.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    [Serializable]
    public class DomainMng
    {
        private readonly SortedDictionary<int, IDomain> domains = new SortedDictionary<int, IDomain>();
        private int nextID = 1;

        /// <summary>Stores a domain; returns its id, or 0 when the name is empty or taken.</summary>
        public int Append(IDomain domain)
        {
            if (domain == null || string.IsNullOrEmpty(domain.Name)
                || domains.Values.Any(d => string.Compare(d.Name, domain.Name, StringComparison.OrdinalIgnoreCase) == 0))
                return 0;
            int id = nextID++;
            domains[id] = domain;
            return id;
        }

        public IDomain Get(int id)
        {
            IDomain domain;
            return domains.TryGetValue(id, out domain) ? domain : null;
        }

        public int GetCount(DomainType type)
        {
            return domains.Values.Count(d => d.Type == type);
        }

        public List<int> GetIDList(DomainType type)
        {
            return domains.Where(p => p.Value.Type == type).Select(p => p.Key).ToList();
        }

        public bool Delete(int id)
        {
            return domains.Remove(id);
        }
    }
}
