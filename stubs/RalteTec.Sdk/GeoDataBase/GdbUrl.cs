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

        /// <summary>Opens the database of a class URL and finds the class (in the dataset the URL names); false when either is missing.</summary>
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
            // A class named in a dataset (.../ds/dataset/kind/name) is the one of that dataset; one named outside, the one outside any (else any of the name).
            bool inDs = rest.Count > 3 && TypeOf(rest[0]) == XClsType.FeatureDataSet;
            int dsID = inDs ? db.XClsIsExist(XClsType.FeatureDataSet, rest[1]) : 0;
            string name = rest[rest.Count - 1];
            XClsData data = db.Store == null || (inDs && dsID == 0) ? null : db.store.Find(type, name, dsID) ?? (inDs ? null : db.store.Find(type, name));
            id = data != null ? data.Info.ID : 0;
            return id > 0;
        }
    }
}
