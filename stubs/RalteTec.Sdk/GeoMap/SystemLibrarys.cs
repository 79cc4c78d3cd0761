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
            return default;
        }
        public void ReOpen()
        {
        }
        public int Count { get; set; }
        public SystemLibrary GetSystemLibrary(int i)
        {
            return default;
        }
    }
}
