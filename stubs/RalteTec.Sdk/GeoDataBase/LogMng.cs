// Stand-in for the GIS SDK's log manager of a database: log entries by kind and id.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    [Serializable]
    public class LogMng
    {
        private readonly SortedDictionary<int, KeyValuePair<LogType, string>> logs = new SortedDictionary<int, KeyValuePair<LogType, string>>();
        private int nextID = 1;

        /// <summary>Records an entry (with its time); returns its id.</summary>
        public int Append(LogType type, string text)
        {
            int id = nextID++;
            logs[id] = new KeyValuePair<LogType, string>(type, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text);
            return id;
        }

        /// <summary>The ids of the entries of that kind whose text holds the filter (empty: all).</summary>
        public List<int> GetLogIDs(LogType type, string filter)
        {
            return logs.Where(p => p.Value.Key == type && (string.IsNullOrEmpty(filter) || p.Value.Value.Contains(filter))).Select(p => p.Key).ToList();
        }

        public string GetLog(int id)
        {
            KeyValuePair<LogType, string> entry;
            return logs.TryGetValue(id, out entry) ? entry.Value : null;
        }

        public bool Delete(LogType type, List<int> ids)
        {
            bool all = true;
            foreach (int id in ids)
            {
                KeyValuePair<LogType, string> entry;
                all &= logs.TryGetValue(id, out entry) && entry.Key == type && logs.Remove(id);
            }
            return all;
        }
    }
}
