// Stand-in for the GIS SDK's geodatabase: a handle on a stored database of a data source, its classes by kind, name and id.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.GeoDataBase
{
    public class DataBase : IDisposable
    {
        internal DataBaseStore store;
        private Server server;
        private bool opened;

        public DataBase()
        {
        }

        /// <summary>The database of a handle handed out by Handle.</summary>
        public DataBase(IntPtr handle)
        {
            DataBaseStore found;
            if (DataBaseStore.ByHandle.TryGetValue(handle, out found))
                Attach(found, null);
        }

        internal DataBase(DataBaseStore store, Server server)
        {
            Attach(store, server);
        }

        private void Attach(DataBaseStore found, Server owner)
        {
            store = found;
            server = owner;
            if (server == null && found.Server != null)
            {
                server = new Server();
                server.Connect(found.Server.Name, "", "");
            }
            opened = true;
        }

        internal DataBaseStore Store
        {
            get { return opened ? store : null; }
        }

        public bool HasOpened
        {
            get { return opened && store != null; }
        }

        public Server Server
        {
            get { return server; }
        }

        public string Name
        {
            get { return store != null ? store.Name : ""; }
        }

        public int ID
        {
            get { return store != null ? store.ID : 0; }
        }

        public IntPtr Handle
        {
            get { return store != null ? store.Handle : IntPtr.Zero; }
        }

        public string URL
        {
            get { return (server != null ? server.URL : "GDBP://") + "/" + Name; }
        }

        // A manager handed out may change the database: it is written at its next close.
        public SpatialRefMng SpatialRefMng
        {
            get
            {
                if (Store == null)
                    return null;
                store.Dirty = true;
                return store.SpatialRefMng ?? (store.SpatialRefMng = new SpatialRefMng());
            }
        }

        public DomainMng DomainMng
        {
            get
            {
                if (Store == null)
                    return null;
                store.Dirty = true;
                return store.DomainMng ?? (store.DomainMng = new DomainMng());
            }
        }

        public RuleMng RuleMng
        {
            get
            {
                if (Store == null)
                    return null;
                store.Dirty = true;
                return store.RuleMng ?? (store.RuleMng = new RuleMng());
            }
        }

        public LogMng LogMng
        {
            get
            {
                if (Store == null)
                    return null;
                store.Dirty = true;
                return store.LogMng ?? (store.LogMng = new LogMng());
            }
        }

        /// <summary>The database's options; setting replaces them (they apply from the next open).</summary>
        public List<ConfigOption> OptionItem
        {
            get { return Store != null ? store.Options.Select(o => new ConfigOption(o.Name, o.Value)).ToList() : null; }
            set
            {
                if (Store != null && value != null)
                {
                    store.Options.Clear();
                    store.Options.AddRange(value.Select(o => new ConfigOption(o.Name, o.Value)));
                    store.Dirty = true;
                }
            }
        }

        public List<DBInfo> GetDBInfo(HDFType type)
        {
            if (Store == null)
                return null;
            string file = type == HDFType.MDB ? store.DataFile : type == HDFType.Log ? store.LogFile : "";
            var list = new List<DBInfo>();
            if (type == HDFType.MDB || !string.IsNullOrEmpty(file))
                list.Add(new DBInfo { Name = store.Name, FileName = file, Type = type });
            return list;
        }

        /// <summary>The id of the class of that kind and name, or 0.</summary>
        public int XClsIsExist(XClsType type, string name)
        {
            XClsData data = Store != null ? store.Find(type, name) : null;
            return data != null ? data.Info.ID : 0;
        }

        public string GetXclsName(XClsType type, int id)
        {
            XClsData data = Store != null ? store.Get(type, id) : null;
            return data != null ? data.Info.Name : "";
        }

        public XClsInfo GetXclsInfo(XClsType type, int id)
        {
            XClsData data = Store != null ? store.Get(type, id) : null;
            return data != null ? data.Info : null;
        }

        /// <summary>The ids of the classes of that kind in a dataset (0: those in none; -1: all).</summary>
        public List<int> GetXclses(XClsType type, int dsID)
        {
            if (Store == null)
                return null;
            return store.Of(type).Values.Where(c => dsID < 0 || c.Info.DsID == dsID).Select(c => c.Info.ID).ToList();
        }

        public int GetXclsNum(XClsType type, int dsID)
        {
            List<int> ids = GetXclses(type, dsID);
            return ids != null ? ids.Count : 0;
        }

        /// <summary>Creates a feature dataset; returns its id, or 0 when the name is empty or taken.</summary>
        public int CreateFds(string name, int srID)
        {
            if (Store == null)
                return 0;
            var info = new FDsInfo { Name = name, Type = XClsType.FeatureDataSet, SrID = srID };
            return store.Add(new XClsData(info, null));
        }

        /// <summary>Removes a feature dataset and every class in it.</summary>
        public bool RemoveFds(int fdsID)
        {
            if (Store == null || store.Get(XClsType.FeatureDataSet, fdsID) == null)
                return false;
            foreach (var map in store.Classes)
            {
                if (map.Key == XClsType.FeatureDataSet || map.Key == XClsType.RasterDataset)
                    continue;
                foreach (int id in map.Value.Where(p => p.Value.Info.DsID == fdsID).Select(p => p.Key).ToList())
                    map.Value.Remove(id);
            }
            return store.Remove(XClsType.FeatureDataSet, fdsID);
        }

        public bool UpdateFds(int fdsID, string name, int srID)
        {
            XClsData data = Store != null ? store.Get(XClsType.FeatureDataSet, fdsID) : null;
            if (data == null || string.IsNullOrEmpty(name))
                return false;
            XClsData other = store.Find(XClsType.FeatureDataSet, name);
            if (other != null && other != data)
                return false;
            data.Info.Name = name;
            data.Info.SrID = srID;
            data.Info.ModifyTime = DateTime.Now;
            store.Dirty = true;
            return true;
        }

        /// <summary>Closes the database, writing what changed to its data file.</summary>
        public void Close()
        {
            if (Store != null)
                store.Save();
            opened = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Opens the database a URL names: GDBP://[user@]source/database[/...].</summary>
        public static DataBase OpenByURL(string url)
        {
            string source, dbName;
            List<string> rest;
            if (!GdbUrl.Split(url, out source, out dbName, out rest) || dbName == null)
                return null;
            var svr = new Server();
            string user, pwd;
            if (!Server.GetLogInfo(source, out user, out pwd))
                user = pwd = "";
            if (!svr.Connect(source, user, pwd))
                return null;
            int id = svr.GetDBID(dbName);
            return id > 0 ? svr.OpenGDB(id) : null;
        }

        private static readonly List<DataBaseStore> temps = new List<DataBaseStore>();

        /// <summary>A new, empty scratch database.</summary>
        public static DataBase OpenTempDB()
        {
            var store = new DataBaseStore("TempDB" + (temps.Count + 1));
            temps.Add(store);
            return new DataBase(store, null);
        }

        public static bool FreeTempDB(DataBase db)
        {
            if (db != null && db.store != null)
            {
                temps.Remove(db.store);
                DataBaseStore.ByHandle.Remove(db.store.Handle);
                db.Close();
                return true;
            }
            return false;
        }
        /// <summary>A new class object of that kind in this database (not yet created or opened); null for a kind that is no class.</summary>
        public IBasCls GetXClass(XClsType xType)
        {
            switch (xType)
            {
                case XClsType.SFeatureCls: return new SFeatureCls(this);
                case XClsType.AnnotationCls: return new AnnotationCls(this);
                case XClsType.ObjectCls: return new ObjectCls(this);
                case XClsType.RelationCls: return new RelationCls(this);
                case XClsType.GNetLinkCls: return new RalteTec.GeoDataBase.Net.NetCls(this);
                case XClsType.RasterCatalog: return new RalteTec.GeoDataBase.GeoRaster.RasterCatalog(this);
                case XClsType.RasterDataset: return new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(this);
                case XClsType.MapSet: return new MapSet(this);
                case XClsType.CADCls: return new CADCls(this);
                default: return null;
            }
        }
    }
}
