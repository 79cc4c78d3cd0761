// Stand-in for the GIS SDK's stored geodatabase: its classes by kind and id, its managers and options, kept in its
// data file (one serialised file a database).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.GeoDataBase
{
    [Serializable]
    internal class DataBaseStore
    {
        private static int nextKey = 1;
        internal static readonly Dictionary<IntPtr, DataBaseStore> ByHandle = new Dictionary<IntPtr, DataBaseStore>();

        public DataBaseStore(string name)
        {
            Name = name;
            Handle = new IntPtr(nextKey++);
            ByHandle[Handle] = this;
            Guid = System.Guid.NewGuid().ToString();
            CreateTime = DateTime.Now;
            Options.Add(new ConfigOption("启用日志", 0));
        }

        public string Name;
        public int ID;
        public string DataFile = "";
        public string LogFile = "";
        public string Guid;
        public DateTime CreateTime;
        [NonSerialized]
        public ServerStore Server;
        [NonSerialized]
        public readonly IntPtr Handle;
        public Dictionary<XClsType, SortedDictionary<int, XClsData>> Classes = new Dictionary<XClsType, SortedDictionary<int, XClsData>>();
        public List<ConfigOption> Options = new List<ConfigOption>();
        public SpatialRefMng SpatialRefMng;
        public DomainMng DomainMng;
        public RuleMng RuleMng;
        public LogMng LogMng;
        /// <summary>What the native engine keeps with the database (its object catalogue), by name.</summary>
        [OptionalField]
        public Dictionary<string, byte[]> EngineData = new Dictionary<string, byte[]>();
        private int nextClsID = 1;
        /// <summary>True when the data changed since the data file was read or written.</summary>
        [NonSerialized]
        public bool Dirty;
        /// <summary>True for a database listed by its data source whose data file is not read yet.</summary>
        [NonSerialized]
        public bool Unread;

        /// <summary>Reads the data file once (a listed database is read when first opened); false when it holds no database.</summary>
        public bool Read()
        {
            if (!Unread)
                return true;
            DataBaseStore read;
            try
            {
                using (FileStream stream = File.OpenRead(DataFile))
                    read = (DataBaseStore)new BinaryFormatter().Deserialize(stream);
            }
            catch (Exception)
            {
                return false;
            }
            Guid = read.Guid;
            CreateTime = read.CreateTime;
            Classes = read.Classes;
            Options = read.Options;
            SpatialRefMng = read.SpatialRefMng;
            DomainMng = read.DomainMng;
            RuleMng = read.RuleMng;
            LogMng = read.LogMng;
            EngineData = read.EngineData ?? new Dictionary<string, byte[]>();
            nextClsID = read.nextClsID;
            Unread = false;
            return true;
        }

        /// <summary>Writes the database to its data file when it changed.</summary>
        public void Save()
        {
            if (!Dirty || Unread || string.IsNullOrEmpty(DataFile))
                return;
            Dirty = false;
            try
            {
                var stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, this);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DataFile)));
                File.WriteAllBytes(DataFile, stream.ToArray());
            }
            catch (Exception ex)
            {
                Dirty = true;
                Console.Error.WriteLine("Database " + Name + " not written to " + DataFile + ": " + ex.Message);
            }
        }

        public SortedDictionary<int, XClsData> Of(XClsType type)
        {
            SortedDictionary<int, XClsData> map;
            if (!Classes.TryGetValue(type, out map))
                Classes[type] = map = new SortedDictionary<int, XClsData>();
            return map;
        }

        public XClsData Get(XClsType type, int id)
        {
            XClsData data;
            return Of(type).TryGetValue(id, out data) ? data : null;
        }

        public XClsData Find(XClsType type, string name)
        {
            return Of(type).Values.FirstOrDefault(c => string.Compare(c.Info.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>The class of the name in a dataset (0: outside every dataset).</summary>
        public XClsData Find(XClsType type, string name, int dsID)
        {
            return Of(type).Values.FirstOrDefault(c => string.Compare(c.Info.Name, name, StringComparison.OrdinalIgnoreCase) == 0 && c.Info.DsID == dsID);
        }

        /// <summary>Stores a new class under the next id; returns the id, or 0 when the name is empty or taken in its dataset.</summary>
        public int Add(XClsData data)
        {
            if (string.IsNullOrEmpty(data.Info.Name) || Find(data.Info.Type, data.Info.Name, data.Info.DsID) != null)
                return 0;
            int id = nextClsID++;
            data.Info.ID = id;
            Of(data.Info.Type)[id] = data;
            Dirty = true;
            return id;
        }

        public bool Remove(XClsType type, int id)
        {
            Dirty = true;
            return Of(type).Remove(id);
        }
    }
}
