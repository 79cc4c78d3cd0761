// Stand-in for the host's recent-file list: keeps the newest paths first, up to its maximum.
using System;
using System.Collections.Generic;

namespace RalteTec.PluginEngine
{
    public class RecentFileGroup : IRecentFileGroup
    {
        private readonly List<string> files = new List<string>();
        private readonly int maxCount;

        public RecentFileGroup(string caption, int maxCount)
        {
            Caption = caption;
            this.maxCount = maxCount;
        }

        public event RecentFileClickHandler RecentFileClickEvent;

        /// <summary>Called after the list changed (the manager keeps it in its file).</summary>
        internal System.Action Changed;

        public string Caption { get; private set; }

        public int Count
        {
            get { return files.Count; }
        }

        public string this[int index]
        {
            get { return files[index]; }
        }

        public void Insert(int index, string filePath)
        {
            files.RemoveAll(f => string.Equals(f, filePath, StringComparison.OrdinalIgnoreCase));
            files.Insert(Math.Min(index, files.Count), filePath);
            if (files.Count > maxCount)
                files.RemoveRange(maxCount, files.Count - maxCount);
            Changed?.Invoke();
        }

        public void Remove(string filePath)
        {
            files.RemoveAll(f => string.Equals(f, filePath, StringComparison.OrdinalIgnoreCase));
            Changed?.Invoke();
        }

        public void Click(string filePath)
        {
            RecentFileClickEvent?.Invoke(this, filePath);
        }
    }
}
