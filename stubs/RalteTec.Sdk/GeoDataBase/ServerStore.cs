// Stand-in for the GIS SDK's data source storage: the databases each configured data source holds, in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    internal class ServerStore
    {
        private static readonly Dictionary<string, ServerStore> stores = new Dictionary<string, ServerStore>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Databases detached from a data source, by data file, so attaching the file again finds them.</summary>
        internal static readonly Dictionary<string, DataBaseStore> Detached = new Dictionary<string, DataBaseStore>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Remembered logins: data source name -> (user, password).</summary>
        internal static readonly Dictionary<string, string[]> Logins = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public static ServerStore Of(string name)
        {
            ServerStore store;
            if (!stores.TryGetValue(name, out store))
                stores[name] = store = new ServerStore { Name = name };
            return store;
        }

        public string Name;
        public readonly List<DataBaseStore> DataBases = new List<DataBaseStore>();
        private int nextID = 1;

        public DataBaseStore Get(int id)
        {
            return DataBases.FirstOrDefault(d => d.ID == id);
        }

        public DataBaseStore Get(string name)
        {
            return DataBases.FirstOrDefault(d => string.Compare(d.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        public int Add(DataBaseStore db)
        {
            db.ID = nextID++;
            db.Server = this;
            DataBases.Add(db);
            return db.ID;
        }
    }
}
