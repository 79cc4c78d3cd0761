// Stand-in for the GIS SDK's URL handling: GDBP://[user@]source/database[/ds/dataset]/kind/name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    internal static class GdbUrl
    {
        public static bool Split(string url, out string source, out string dbName, out List<string> rest)
        {
            source = dbName = null;
            rest = new List<string>();
            if (string.IsNullOrEmpty(url) || !url.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
                return false;
            string[] parts = url.Substring(7).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return false;
            source = parts[0].Contains("@") ? parts[0].Substring(parts[0].IndexOf('@') + 1) : parts[0];
            if (parts.Length > 1)
                dbName = parts[1];
            rest = parts.Skip(2).ToList();
            return true;
        }

        /// <summary>The kind a URL segment names (sfcls, acls, ocls, ...).</summary>
        public static XClsType TypeOf(string segment)
        {
            switch ((segment ?? "").ToLowerInvariant())
            {
                case "ds":
                case "fds": return XClsType.FeatureDataSet;
                case "sfcls": return XClsType.SFeatureCls;
                case "acls": return XClsType.AnnotationCls;
                case "ocls": return XClsType.ObjectCls;
                case "rcls": return XClsType.RelationCls;
                case "ncls": return XClsType.GNetLinkCls;
                case "rcat": return XClsType.RasterCatalog;
                case "ras": return XClsType.RasterDataset;
                case "mapset": return XClsType.MapSet;
                default: return XClsType.Unknown;
            }
        }

        /// <summary>Opens the database of a class URL and finds the class; false when either is missing.</summary>
        public static bool Resolve(string url, out DataBase db, out XClsType type, out int id)
        {
            db = null;
            type = XClsType.Unknown;
            id = 0;
            string source, dbName;
            List<string> rest;
            if (!Split(url, out source, out dbName, out rest) || rest.Count < 2)
                return false;
            db = DataBase.OpenByURL(url);
            if (db == null)
                return false;
            type = TypeOf(rest[rest.Count - 2]);
            id = db.XClsIsExist(type, rest[rest.Count - 1]);
            return id > 0;
        }
    }
}
