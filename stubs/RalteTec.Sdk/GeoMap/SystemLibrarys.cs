// Stand-in for the GIS SDK's set of system libraries (one default library here).
using System;

namespace RalteTec.GeoMap
{
    public class SystemLibrarys
    {
        private static readonly SystemLibrarys instance = new SystemLibrarys();
        private readonly SystemLibrary defaultLibrary = new SystemLibrary(Guid.Empty);

        public static SystemLibrarys GetSystemLibrarys()
        {
            return instance;
        }

        /// <summary>The library with the guid; Guid.Empty is the default library.</summary>
        public SystemLibrary GetSystemLibrary(Guid guid)
        {
            return guid == Guid.Empty ? defaultLibrary : null;
        }
        public void Dispose()
        {
        }
        public SystemLibrary GetDefaultSystemLibrary()
        {
            return defaultLibrary;
        }
        /// <summary>The libraries are kept in memory as they are changed: there is nothing to read again.</summary>
        public void ReOpen()
        {
        }
        /// <summary>The number of system libraries (the default one).</summary>
        public int Count
        {
            get { return 1; }
        }
        /// <summary>The i-th library (0: the default one); null when out of range.</summary>
        public SystemLibrary GetSystemLibrary(int i)
        {
            return i == 0 ? defaultLibrary : null;
        }
    }
}
