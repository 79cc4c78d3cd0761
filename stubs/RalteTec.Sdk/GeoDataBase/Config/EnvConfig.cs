// Stand-in for the GIS SDK's environment settings: folders under the program's folder, and system options kept in memory.
using System.Collections.Generic;
using System.IO;

namespace RalteTec.GeoDataBase.Config
{
    public class EnvConfig
    {
        private static readonly Dictionary<SysConfigType, ConfigOption> options = new Dictionary<SysConfigType, ConfigOption>();
        private static GisEnv gisEnv;

        private static string Root
        {
            get { return Path.GetDirectoryName(typeof(EnvConfig).Assembly.Location); }
        }

        public static GisEnv GisEnv
        {
            get
            {
                if (gisEnv == null)
                {
                    string root = Root;
                    gisEnv = new GisEnv
                    {
                        Cur = Path.Combine(root, "sample"),
                        Sys = Path.Combine(root, "config"),
                        Clib = Path.Combine(root, "clib"),
                        Slib = Path.Combine(root, "slib"),
                        Temp = Path.Combine(Path.GetTempPath(), "RalteTec")
                    };
                }
                return gisEnv;
            }
            set { gisEnv = value; }
        }

        public static string GetConfigDirectory(SysConfigDirType type)
        {
            string dir = Path.Combine(Path.Combine(Root, "config"), type.ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static ConfigOption GetConfigInfo(SysConfigType type)
        {
            ConfigOption option;
            return options.TryGetValue(type, out option) ? option : null;
        }

        public static void SetConfigInfo(SysConfigType type, ConfigOption option)
        {
            options[type] = option;
        }
    }
}
