// Stand-in for the host's recent-file manager: the named groups of recent files the host's menu shows.
using System.Collections.Generic;

namespace RalteTec.PluginEngine
{
    public class RecentFileManager
    {
        private readonly Dictionary<string, RecentFileGroup> groups = new Dictionary<string, RecentFileGroup>();

        public IRecentFileGroup Add(string name, string caption, int maxCount)
        {
            RecentFileGroup group;
            if (!groups.TryGetValue(name, out group))
            {
                group = new RecentFileGroup(caption, maxCount);
                groups.Add(name, group);
            }
            return group;
        }

        public IRecentFileGroup this[string name]
        {
            get
            {
                RecentFileGroup group;
                groups.TryGetValue(name, out group);
                return group;
            }
        }

        public IEnumerable<RecentFileGroup> Groups
        {
            get { return groups.Values; }
        }
    }
}
