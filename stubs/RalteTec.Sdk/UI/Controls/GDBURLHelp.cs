// Stand-in for the GIS SDK's gdburlhelp.
namespace RalteTec.UI.Controls
{
    public static class GDBURLHelp
    {
        /// <summary>The parts of GDBP://[user@]source/database[/ds/dataset]/kind/name after the database (empty when not such a URL).</summary>
        private static string[] Tail(string url)
        {
            if (string.IsNullOrEmpty(url) || !url.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase))
                return new string[0];
            string[] parts = url.Substring(7).Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 2 ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(parts, 2)) : new string[0];
        }

        public static void FreeTempDataBase(RalteTec.GeoDataBase.DataBase dB)
        {
            RalteTec.GeoDataBase.DataBase.FreeTempDB(dB);
        }
        /// <summary>The kind of class a URL names (Unknown when it names none).</summary>
        public static RalteTec.GeoDataBase.XClsType GetXClsType(string path)
        {
            string[] tail = Tail(path);
            return tail.Length >= 2 ? RalteTec.GeoDataBase.GdbUrl.TypeOf(tail[tail.Length - 2]) : RalteTec.GeoDataBase.XClsType.Unknown;
        }
        public static RalteTec.GeoDataBase.DataBase OpenTempDataBase()
        {
            return RalteTec.GeoDataBase.DataBase.OpenTempDB();
        }
        /// <summary>The database part of a URL (GDBP://[user@]source/database); null when it has none.</summary>
        public static string GetDataBase(string dbName)
        {
            if (string.IsNullOrEmpty(dbName) || !dbName.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase))
                return null;
            string[] parts = dbName.Substring(7).Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
            return parts.Length >= 2 ? "GDBP://" + parts[0] + "/" + parts[1] : null;
        }
        /// <summary>Opens the database of a class URL and gives the class's kind, name and dataset id (nOptions; 0 when in none); null when the database does not exist.</summary>
        public static RalteTec.GeoDataBase.DataBase GetXClsInfo(string newPath, ref int nCodepage, ref int nOptions, ref RalteTec.GeoDataBase.XClsType clsType, ref string clsName)
        {
            string[] tail = Tail(newPath);
            RalteTec.GeoDataBase.DataBase db = tail.Length >= 2 ? RalteTec.GeoDataBase.DataBase.OpenByURL(newPath) : null;
            if (db == null)
                return null;
            clsType = RalteTec.GeoDataBase.GdbUrl.TypeOf(tail[tail.Length - 2]);
            clsName = tail[tail.Length - 1];
            nOptions = tail.Length >= 4 ? System.Math.Max(0, db.XClsIsExist(RalteTec.GeoDataBase.XClsType.FeatureDataSet, tail[1])) : 0;
            return db;
        }
        /// <summary>The kind of what a URL names: a dataset (elType: its name) or a class (elType: its name); Unknown for the database itself.</summary>
        public static RalteTec.GeoDataBase.XClsType GetXClsType(string dbName, ref string elType)
        {
            string[] tail = Tail(dbName);
            if (tail.Length < 2)
                return RalteTec.GeoDataBase.XClsType.Unknown;
            elType = tail[tail.Length - 1];
            return RalteTec.GeoDataBase.GdbUrl.TypeOf(tail[tail.Length - 2]);
        }
    }
}
