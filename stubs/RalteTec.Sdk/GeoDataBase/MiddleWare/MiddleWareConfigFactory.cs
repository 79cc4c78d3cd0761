// Stand-in for the GIS SDK's middleware configuration of a data source: which catalog nodes it offers
// (all unless switched off) and the databases waiting to be attached, kept in memory per address.
using System.Collections.Generic;

namespace RalteTec.GeoDataBase.MiddleWare
{
    public class MiddleWareConfigFactory
    {
        private static readonly Dictionary<string, HashSet<NodeType>> disabled = new Dictionary<string, HashSet<NodeType>>();
        private static readonly Dictionary<string, Queue<string>> pending = new Dictionary<string, Queue<string>>();
        private readonly string address;

        public MiddleWareConfigFactory(string address)
        {
            this.address = address ?? "";
        }

        public bool CatalogNodeValidChk(NodeType type)
        {
            HashSet<NodeType> off;
            return !(disabled.TryGetValue(address, out off) && off.Contains(type));
        }

        /// <summary>Takes the next database the middleware offers for attaching; false when it offers none.</summary>
        public bool AttachGDB(out string gdbName)
        {
            Queue<string> names;
            gdbName = pending.TryGetValue(address, out names) && names.Count > 0 ? names.Dequeue() : null;
            return gdbName != null;
        }

        public void FreeFactory()
        {
        }
    }
}
