// Stand-in for the GIS SDK's list of configured data sources, kept in memory (one local source to begin with).
using System;
using System.Collections.Generic;

namespace RalteTec.GeoDataBase.Config
{
    public static class SvcConfig
    {
        private static readonly List<SvcInfo> infos = new List<SvcInfo> { new SvcInfo("RalteTecLocal", ConnectType.Local, "") };

        public static int Count
        {
            get { return infos.Count; }
        }

        public static SvcInfo Get(int index)
        {
            return index >= 0 && index < infos.Count ? infos[index] : null;
        }

        public static SvcInfo Get(string name)
        {
            return infos.Find(s => string.Compare(s.Name, name, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>Adds a data source or replaces the one of the same name; false for an empty name.</summary>
        public static bool Set(SvcInfo info)
        {
            if (info == null || string.IsNullOrEmpty(info.Name))
                return false;
            int i = infos.FindIndex(s => string.Compare(s.Name, info.Name, StringComparison.OrdinalIgnoreCase) == 0);
            if (i >= 0)
                infos[i] = info;
            else
                infos.Add(info);
            return true;
        }

        public static bool Remove(string name)
        {
            return infos.RemoveAll(s => string.Compare(s.Name, name, StringComparison.OrdinalIgnoreCase) == 0) > 0;
        }
    }
}
