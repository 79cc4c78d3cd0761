// Stand-in for the GIS SDK's file-association helper: keeps the associations made (no system registry here).
using System.Collections.Generic;

namespace RalteTec.PlugUtility
{
    public static class XAssociate
    {
        private static readonly Dictionary<string, string[]> associations = new Dictionary<string, string[]>();

        /// <summary>Associates a file extension with a program; returns false when it already was.</summary>
        public static bool SetAssociate(string extension, string description, string programPath, string iconIndex, string arguments, bool force)
        {
            string[] value = { description, programPath, iconIndex, arguments };
            string[] old;
            if (!force && associations.TryGetValue(extension, out old) && old[1] == programPath)
                return false;
            associations[extension] = value;
            return true;
        }
    }
}
