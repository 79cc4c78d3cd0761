// Stand-in for the host's recent-file manager: the named groups of recent files the host's menu shows, kept in a file
// beside the program's settings (one "group<TAB>path" a line) and read again at the next start.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RalteTec.PluginEngine
{
    public class RecentFileManager
    {
        private readonly Dictionary<string, RecentFileGroup> groups = new Dictionary<string, RecentFileGroup>();
        private readonly List<KeyValuePair<string, string>> stored = new List<KeyValuePair<string, string>>();
        private readonly string file;

        internal RecentFileManager(string file)
        {
            this.file = file;
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                    stored.Add(new KeyValuePair<string, string>(line.Substring(0, tab), line.Substring(tab + 1)));
            }
        }

        public IRecentFileGroup Add(string name, string caption, int maxCount)
        {
            RecentFileGroup group;
            if (!groups.TryGetValue(name, out group))
            {
                group = new RecentFileGroup(caption, maxCount);
                foreach (var entry in stored.Where(p => p.Key == name))
                    group.Insert(group.Count, entry.Value);
                group.Changed = Save;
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

        private void Save()
        {
            var lines = stored.Where(p => !groups.ContainsKey(p.Key)).Select(p => p.Key + "\t" + p.Value).ToList();
            foreach (var pair in groups)
            {
                for (int i = 0; i < pair.Value.Count; i++)
                    lines.Add(pair.Key + "\t" + pair.Value[i]);
            }
            try
            {
                File.WriteAllLines(file, lines, new UTF8Encoding(false));
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }
    }
}
