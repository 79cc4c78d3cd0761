// Stand-in for the GIS SDK's stored geodatabase: its classes by kind and id, its managers and options, in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.GeoDataBase
{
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
        public ServerStore Server;
        public readonly IntPtr Handle;
        public readonly Dictionary<XClsType, SortedDictionary<int, XClsData>> Classes = new Dictionary<XClsType, SortedDictionary<int, XClsData>>();
        public readonly List<ConfigOption> Options = new List<ConfigOption>();
        public SpatialRefMng SpatialRefMng;
        public DomainMng DomainMng;
        public RuleMng RuleMng;
        public LogMng LogMng;
        private int nextClsID = 1;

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

        /// <summary>Stores a new class under the next id; returns the id, or 0 when the name is empty or taken.</summary>
        public int Add(XClsData data)
        {
            if (string.IsNullOrEmpty(data.Info.Name) || Find(data.Info.Type, data.Info.Name) != null)
                return 0;
            int id = nextClsID++;
            data.Info.ID = id;
            Of(data.Info.Type)[id] = data;
            return id;
        }

        public bool Remove(XClsType type, int id)
        {
            return Of(type).Remove(id);
        }
    }
}
