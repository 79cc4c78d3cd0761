// Stand-in for the native engine's geological object catalogue: objects registered per database (kept with the database,
// in its data file), the object classes (CGeoObjCls) and their sub-classes, the mapping project configurations
// (CGeoMappingCfg), the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace NativeEngine
{
    internal static unsafe class Catalogue
    {
        [Serializable]
        public sealed class GeoRecord
        {
            public int GeoID, GeoType, Dependent, Dim;
            public string Name;
            public readonly List<int> SubIDs = new List<int>();
        }

        /// <summary>The registered objects of each database (by its handle), as its store keeps them.</summary>
        public static readonly Dictionary<IntPtr, Dictionary<int, GeoRecord>> Registered = new Dictionary<IntPtr, Dictionary<int, GeoRecord>>();

        private const string KeptName = "GeoObjects";

        public static Dictionary<int, GeoRecord> Of(IntPtr gdb)
        {
            Dictionary<int, GeoRecord> map;
            if (!Registered.TryGetValue(gdb, out map))
                Registered[gdb] = map = Kept(gdb) ?? new Dictionary<int, GeoRecord>();
            return map;
        }

        // The objects the database keeps (read with its data file); null when it keeps none.
        private static Dictionary<int, GeoRecord> Kept(IntPtr gdb)
        {
            byte[] data = KeptData.Get(gdb, KeptName);
            if (data == null)
                return null;
            using (var stream = new MemoryStream(data))
                return (Dictionary<int, GeoRecord>)new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>Keeps a database's objects with it after a change, to be written with its data file.</summary>
        public static void Keep(IntPtr gdb)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, Of(gdb));
            KeptData.Set(gdb, KeptName, stream.ToArray());
        }

        public static int Register(void* gdb, int geoID, int geoType, int dependent, int dim)
        {
            if (gdb == null || geoID <= 0)
                return 0;
            Dictionary<int, GeoRecord> map = Of((IntPtr)gdb);
            GeoRecord r;
            if (!map.TryGetValue(geoID, out r))
                map[geoID] = r = new GeoRecord { GeoID = geoID };
            r.GeoType = geoType;
            r.Dependent = dependent;
            r.Dim = dim;
            Keep((IntPtr)gdb);
            return 1;
        }

        public static int Unregister(void* gdb, int geoID)
        {
            if (gdb == null || !Of((IntPtr)gdb).Remove(geoID))
                return 0;
            Keep((IntPtr)gdb);
            return 1;
        }

        /// <summary>A geological object class: the database it is connected to and the object it has open.</summary>
        public sealed class GeoObj
        {
            public IntPtr Gdb;
            public int GeoID;

            public GeoRecord Record
            {
                get
                {
                    GeoRecord r = null;
                    if (Gdb != IntPtr.Zero)
                        Of(Gdb).TryGetValue(GeoID, out r);
                    return r;
                }
            }

            public int Connect(void* gdb)
            {
                Gdb = (IntPtr)gdb;
                return gdb != null ? 1 : 0;
            }

            public int Open(int geoID)
            {
                if (Gdb == IntPtr.Zero || !Of(Gdb).ContainsKey(geoID))
                    return 0;
                GeoID = geoID;
                return 1;
            }

            public int Close()
            {
                GeoID = 0;
                return 1;
            }

            /// <summary>Registers a new object under the next free id and opens it; the id, or 0 without a database or name.</summary>
            public long Create(string name, int geoType, int dim)
            {
                if (Gdb == IntPtr.Zero || string.IsNullOrEmpty(name))
                    return 0;
                Dictionary<int, GeoRecord> map = Of(Gdb);
                if (map.Values.Any(r => r.Name == name))
                    return 0;
                int id = map.Count == 0 ? 1 : map.Keys.Max() + 1;
                map[id] = new GeoRecord { GeoID = id, Name = name, GeoType = geoType, Dim = dim };
                GeoID = id;
                Keep(Gdb);
                return id;
            }

            public int Attach(int clsID)
            {
                GeoRecord r = Record;
                if (r == null || r.SubIDs.Contains(clsID))
                    return 0;
                r.SubIDs.Add(clsID);
                Keep(Gdb);
                return 1;
            }

            public int Detach(int clsID)
            {
                GeoRecord r = Record;
                if (r == null || !r.SubIDs.Remove(clsID))
                    return 0;
                Keep(Gdb);
                return 1;
            }

            public int DetachAll()
            {
                GeoRecord r = Record;
                if (r == null)
                    return 0;
                r.SubIDs.Clear();
                Keep(Gdb);
                return 1;
            }

            /// <summary>The handle of the attached feature class clsID of the object's database (null when not attached).</summary>
            public void* FeatureClass(int clsID)
            {
                GeoRecord r = Record;
                if (r == null || !r.SubIDs.Contains(clsID))
                    return null;
                var cls = new SFeatureCls(new DataBase(Gdb));
                return cls.Open(clsID) ? State.HandleOf(cls) : null;
            }
        }

        /// <summary>A mapping project configuration, by name.</summary>
        public sealed class Config
        {
            public string Name;
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        }

        public static readonly Dictionary<string, Config> Configs = new Dictionary<string, Config>();

        /// <summary>What a configuration or histogram object has open.</summary>
        public sealed class ConfigRef
        {
            public Config Current;
            public string Path;
        }

        public static readonly List<string> LogLines = new List<string>();

        public static void Log(string message, string file)
        {
            LogLines.Add(message);
            if (!string.IsNullOrEmpty(file))
                try
                {
                    System.IO.File.AppendAllText(file, message + Environment.NewLine);
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// Separation points: the lines into the line result, the points into the point result, and every point (the
        /// lines' vertices with their line's attributes, then the points) into the result class; each result class is made
        /// when missing (the line and point results like their source, the result class like the points). The number of
        /// points separated; 0 when a source does not open or a result cannot be made.
        /// </summary>
        public static int SeparatePoints(string linesUrl, string pointsUrl, string lineOut, string pointOut, string allOut)
        {
            SFeatureCls lines = Features.Open(linesUrl), points = Features.Open(pointsUrl);
            if (lines == null || points == null)
                return 0;
            SFeatureCls lineDest = OpenOrMake(lineOut, lines), pointDest = OpenOrMake(pointOut, points), all = OpenOrMake(allOut, points);
            if (lineDest == null || pointDest == null || all == null)
                return 0;
            int n = 0;
            foreach (long id in Features.Ids(lines))
            {
                IGeometry g = lines.GetGeometry(id);
                lineDest.Append(g, lines.GetAtt(id), lines.GetInfo(id));
                IGeoLine line = g as IGeoLine;
                Dots3D d = line != null ? line.Get3Dots() : null;
                for (int i = 0; d != null && i < d.Count; i++, n++)
                {
                    var p = new GeoPoints();
                    p.Append(d.GetItem(i).Clone());
                    all.Append(p, lines.GetAtt(id), null);
                }
            }
            foreach (long id in Features.Ids(points))
            {
                pointDest.Append(points.GetGeometry(id), points.GetAtt(id), points.GetInfo(id));
                all.Append(points.GetGeometry(id), points.GetAtt(id), points.GetInfo(id));
                n++;
            }
            return n;
        }

        // The class at the URL, or a new one there of the kind and fields of the model class.
        private static SFeatureCls OpenOrMake(string url, SFeatureCls like)
        {
            SFeatureCls cls = Features.Open(url);
            if (cls != null || string.IsNullOrEmpty(url) || url.IndexOf("/sfcls/", StringComparison.OrdinalIgnoreCase) < 0)
                return cls;
            cls = new SFeatureCls(DataBase.OpenByURL(url));
            return cls.Create(url.Substring(url.LastIndexOf('/') + 1), like.GeomType, 0, 0, like.Fields) > 0 ? cls : null;
        }

        /// <summary>Copies the features of the class at srcUrl into the class at destUrl; the number copied.</summary>
        public static int CopyClass(string srcUrl, string destUrl)
        {
            SFeatureCls src = Features.Open(srcUrl), dest = Features.Open(destUrl);
            if (src == null || dest == null)
                return 0;
            int n = 0;
            foreach (long id in Features.Ids(src))
            {
                dest.Append(src.GetGeometry(id), src.GetAtt(id), src.GetInfo(id));
                n++;
            }
            return n;
        }
    }
}
