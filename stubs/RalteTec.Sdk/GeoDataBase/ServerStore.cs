// Stand-in for the GIS SDK's data source storage: the databases each configured data source holds, listed in a small
// file in the program's data source settings folder; each database is kept in its own data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.GeoDataBase
{
    internal class ServerStore
    {
        private static readonly Dictionary<string, ServerStore> stores = new Dictionary<string, ServerStore>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Remembered logins: data source name -> (user, password).</summary>
        internal static readonly Dictionary<string, string[]> Logins = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        static ServerStore()
        {
            // What changed since the last write reaches the data files when the program ends.
            AppDomain.CurrentDomain.ProcessExit += delegate { SaveAll(); };
        }

        public static ServerStore Of(string name)
        {
            ServerStore store;
            if (!stores.TryGetValue(name, out store))
            {
                stores[name] = store = new ServerStore { Name = name };
                store.ReadList();
            }
            return store;
        }

        /// <summary>Writes every database that changed to its data file.</summary>
        public static void SaveAll()
        {
            foreach (ServerStore store in stores.Values.ToList())
                foreach (DataBaseStore db in store.DataBases.ToList())
                    db.Save();
        }

        public string Name;
        public readonly List<DataBaseStore> DataBases = new List<DataBaseStore>();
        private int nextID = 1;

        private static string Folder
        {
            get { return EnvConfig.GetConfigDirectory(SysConfigDirType.DataSourceDir); }
        }

        private string ListFile
        {
            get { return Path.Combine(Folder, Name + ".gdbs"); }
        }

        /// <summary>The data file of a database whose creating or attaching names none.</summary>
        public string DefaultDataFile(string dbName)
        {
            return Path.Combine(Folder, Name + "_" + dbName + ".hdf");
        }

        /// <summary>Lists the databases of the list file (id, name, data file, log file a line) whose data files are there.</summary>
        private void ReadList()
        {
            if (!File.Exists(ListFile))
                return;
            foreach (string line in File.ReadAllLines(ListFile))
            {
                string[] parts = line.Split('\t');
                int id;
                if (parts.Length < 4 || !int.TryParse(parts[0], out id) || !File.Exists(parts[2]))
                    continue;
                DataBases.Add(new DataBaseStore(parts[1]) { ID = id, DataFile = parts[2], LogFile = parts[3], Server = this, Unread = true });
                nextID = Math.Max(nextID, id + 1);
            }
        }

        public void WriteList()
        {
            File.WriteAllLines(ListFile, DataBases.Select(d => d.ID + "\t" + d.Name + "\t" + d.DataFile + "\t" + d.LogFile).ToArray());
        }

        public DataBaseStore Get(int id)
        {
            return DataBases.FirstOrDefault(d => d.ID == id);
        }

        public DataBaseStore Get(string name)
        {
            return DataBases.FirstOrDefault(d => string.Compare(d.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>Lists a database under the next id and writes it to its data file.</summary>
        public int Add(DataBaseStore db)
        {
            db.ID = nextID++;
            db.Server = this;
            DataBases.Add(db);
            db.Save();
            WriteList();
            return db.ID;
        }

        public void Remove(DataBaseStore db)
        {
            DataBases.Remove(db);
            WriteList();
        }
    }
}
