// Stand-in for the GIS SDK's set of system libraries: the default library, and one library per folder of the
// environment's symbol library folder (EnvConfig.GisEnv.Slib), found when the set is (re)opened.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalteTec.GeoMap
{
    public class SystemLibrarys
    {
        private static readonly SystemLibrarys instance = new SystemLibrarys();
        private readonly SystemLibrary defaultLibrary = new SystemLibrary(Guid.Empty);
        private readonly List<SystemLibrary> libraries = new List<SystemLibrary>();

        private SystemLibrarys()
        {
            libraries.Add(defaultLibrary);
            ReOpen();
        }

        public static SystemLibrarys GetSystemLibrarys()
        {
            return instance;
        }

        /// <summary>The library with the guid; Guid.Empty is the default library; null when there is none.</summary>
        public SystemLibrary GetSystemLibrary(Guid guid)
        {
            return libraries.FirstOrDefault(l => l.Guid == guid);
        }
        public void Dispose()
        {
        }
        public SystemLibrary GetDefaultSystemLibrary()
        {
            return defaultLibrary;
        }
        /// <summary>Reads the library folder again: a new folder is a new library (named as the folder), a removed one goes.
        /// The libraries already open keep what they hold.</summary>
        public void ReOpen()
        {
            string root = RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib;
            string[] dirs = Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0];
            libraries.RemoveAll(l => l != defaultLibrary && !dirs.Contains(l.FilePath));
            foreach (string dir in dirs.OrderBy(d => d))
            {
                if (!libraries.Any(l => l.FilePath == dir))
                    libraries.Add(new SystemLibrary(Guid.NewGuid()) { Name = Path.GetFileName(dir), FilePath = dir });
            }
        }
        /// <summary>The number of system libraries (the default one first).</summary>
        public int Count
        {
            get { return libraries.Count; }
        }
        /// <summary>The i-th library (0: the default one); null when out of range.</summary>
        public SystemLibrary GetSystemLibrary(int i)
        {
            return i >= 0 && i < libraries.Count ? libraries[i] : null;
        }
    }
}
