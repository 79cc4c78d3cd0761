// Stand-in for the GIS SDK's data source connection: logs in to a configured data source and manages its databases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.GeoDataBase
{
    public class Server : IDisposable
    {
        private SvcInfo info;
        private ServerStore store;
        private string[] logIn = { "", "" };

        public bool Connect(string svrName, string user, string pwd)
        {
            SvcInfo found = SvcConfig.Get(svrName);
            if (found == null)
                return false;
            if (!string.IsNullOrEmpty(found.User) && (found.User != (user ?? "") || found.Password != (pwd ?? "")))
                return false;
            info = found;
            store = ServerStore.Of(found.Name);
            logIn = new[] { user ?? "", pwd ?? "" };
            // A login that succeeds is kept for the source (DeleteLogInfo forgets it on disconnect).
            AppendLogInfo(found.Name, user, pwd);
            return true;
        }

        public bool DisConnect()
        {
            if (store == null)
                return false;
            store = null;
            return true;
        }

        public void Dispose()
        {
            DisConnect();
        }

        public bool HasConnect
        {
            get { return store != null; }
        }

        public string SvrName
        {
            get { return info != null ? info.Name : ""; }
        }

        public ConnectType ConnectType
        {
            get { return info != null ? info.Type : ConnectType.Unknown; }
        }

        public string URL
        {
            get { return "GDBP://" + SvrName; }
        }

        /// <summary>The user and password of the login.</summary>
        public string[] LogIn
        {
            get { return logIn; }
        }

        /// <summary>The number of databases of the data source.</summary>
        public int Count
        {
            get { return store != null ? store.DataBases.Count : 0; }
        }

        public List<int> GDBIDs
        {
            get { return store != null ? store.DataBases.Select(d => d.ID).ToList() : null; }
        }

        public string GetDBName(int id)
        {
            DataBaseStore db = store != null ? store.Get(id) : null;
            return db != null ? db.Name : "";
        }

        public int GetDBID(string name)
        {
            DataBaseStore db = store != null ? store.Get(name) : null;
            return db != null ? db.ID : 0;
        }

        public DataBase OpenGDB(int id)
        {
            DataBaseStore db = store != null ? store.Get(id) : null;
            return db != null && db.Read() ? new DataBase(db, this) : null;
        }

        public DataBase OpenGDB(string name)
        {
            return OpenGDB(GetDBID(name));
        }

        /// <summary>
        /// Creates an empty database kept in the data file (one in the data source folder when none is named); returns
        /// its id, or -1003 when the name is taken (0 when not connected or no name).
        /// </summary>
        public int CreateGDB(string name, string dataFile, string logFile)
        {
            if (store == null || string.IsNullOrEmpty(name))
                return 0;
            if (store.Get(name) != null)
                return -1003;
            if (string.IsNullOrEmpty(dataFile))
            {
                // A data file left by a detached database is kept: the new one gets a file of its own.
                dataFile = store.DefaultDataFile(name);
                for (int i = 1; File.Exists(dataFile); i++)
                    dataFile = store.DefaultDataFile(name + "_" + i);
            }
            var db = new DataBaseStore(name) { DataFile = dataFile, LogFile = logFile ?? "", Dirty = true };
            return store.Add(db);
        }

        public int AttachGDB(string name, string dataFile, string logFile)
        {
            return AttachGDB(name, dataFile, logFile, false);
        }

        /// <summary>
        /// Attaches the database kept in a data file under a name: the file's database comes back with its classes, a
        /// missing file gives an empty database. Returns the id, or -1003 (name taken), -1004 (file attached already),
        /// -1 (the file holds no database).
        /// </summary>
        public int AttachGDB(string name, string dataFile, string logFile, bool forcedGuid)
        {
            if (store == null || string.IsNullOrEmpty(name))
                return 0;
            if (store.Get(name) != null)
                return -1003;
            if (string.IsNullOrEmpty(dataFile))
                dataFile = store.DefaultDataFile(name);
            if (store.DataBases.Any(d => string.Compare(d.DataFile, dataFile, StringComparison.OrdinalIgnoreCase) == 0))
                return -1004;
            bool exists = File.Exists(dataFile);
            var db = new DataBaseStore(name) { DataFile = dataFile, LogFile = logFile ?? "", Unread = exists, Dirty = !exists || forcedGuid };
            if (!db.Read())
                return -1;
            if (forcedGuid)
                db.Guid = Guid.NewGuid().ToString();
            return store.Add(db);
        }

        public bool DetachGDB(int id)
        {
            DataBaseStore db = store != null ? store.Get(id) : null;
            if (db == null)
                return false;
            db.Save();
            store.Remove(db);
            return true;
        }

        public bool DetachGDB(string name)
        {
            return DetachGDB(GetDBID(name));
        }

        /// <summary>Removes a database and its contents (its data file) for good.</summary>
        public bool DeleteGDB(string name)
        {
            DataBaseStore db = store != null ? store.Get(name) : null;
            if (db == null)
                return false;
            store.Remove(db);
            DataBaseStore.ByHandle.Remove(db.Handle);
            File.Delete(db.DataFile);
            return true;
        }

        public static bool GetLogInfo(string svrName, out string user, out string pwd)
        {
            string[] login;
            if (svrName != null && ServerStore.Logins.TryGetValue(svrName, out login))
            {
                user = login[0];
                pwd = login[1];
                return true;
            }
            user = pwd = null;
            return false;
        }

        public static void AppendLogInfo(string svrName, string user, string pwd)
        {
            if (svrName != null)
                ServerStore.Logins[svrName] = new[] { user ?? "", pwd ?? "" };
        }

        public static void DeleteLogInfo(string svrName, string user)
        {
            string[] login;
            if (svrName != null && ServerStore.Logins.TryGetValue(svrName, out login) && login[0] == (user ?? ""))
                ServerStore.Logins.Remove(svrName);
        }
    }
}
