// Stand-in for the GIS SDK's sys lib convert.
namespace RalteTec.PlugUtility
{
    /// <summary>Moves system libraries between the old (6.x: a font folder and a symbol folder) and new (7.x: library files) layouts.
    /// No format engine: the library files are copied as they are.</summary>
    public class SysLibConvert
    {
        /// <summary>Copies a file, or every file of a folder, into a folder; false when the source does not exist.</summary>
        private static bool CopyInto(string source, string folder)
        {
            if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(folder))
                return false;
            System.IO.Directory.CreateDirectory(folder);
            if (System.IO.File.Exists(source))
            {
                System.IO.File.Copy(source, System.IO.Path.Combine(folder, System.IO.Path.GetFileName(source)), true);
                return true;
            }
            if (!System.IO.Directory.Exists(source))
                return false;
            foreach (string file in System.IO.Directory.GetFiles(source))
                System.IO.File.Copy(file, System.IO.Path.Combine(folder, System.IO.Path.GetFileName(file)), true);
            return true;
        }

        /// <summary>Writes the new library's font and symbol libraries into the old layout's folders.</summary>
        public bool SymbolNewToOld(RalteTec.GeoDataBase.Config.GisEnv gisEnv7x, GISEnv6x gisEnv6x)
        {
            if (gisEnv7x == null || gisEnv6x == null)
                return false;
            bool fonts = CopyInto(gisEnv7x.Clib, gisEnv6x.clib);
            bool symbols = CopyInto(gisEnv7x.Slib, gisEnv6x.slib);
            return fonts && symbols;
        }
        /// <summary>Makes a new library named lib7XName (folder name/Slib and name/Clib in the environment's library folder) from
        /// the old layout's folders; ret: its id once the libraries are read again.</summary>
        public bool SysLibOldToNew(GISEnv6x gisEnv6x, string lib7XName, ref System.Guid ret)
        {
            if (gisEnv6x == null || string.IsNullOrEmpty(lib7XName))
                return false;
            string root = System.IO.Path.Combine(RalteTec.GeoDataBase.Config.EnvConfig.GisEnv.Slib, lib7XName);
            if (!System.IO.Directory.Exists(gisEnv6x.clib) || !System.IO.Directory.Exists(gisEnv6x.slib))
                return false;
            CopyInto(gisEnv6x.clib, System.IO.Path.Combine(root, "Clib"));
            CopyInto(gisEnv6x.slib, System.IO.Path.Combine(root, "Slib"));
            RalteTec.GeoMap.SystemLibrarys libraries = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            libraries.ReOpen();
            for (int i = 0; i < libraries.Count; i++)
            {
                if (libraries.GetSystemLibrary(i).FilePath == root)
                    ret = libraries.GetSystemLibrary(i).Guid;
            }
            return true;
        }
    }
}
