// Stand-in for the GIS SDK's map set (layer classes shown over a set of map sheets), kept in memory in its database.
using System;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    public class MapSet : IBasCls
    {
        internal readonly ClsCore core;

        public MapSet()
            : this(null)
        {
        }

        public MapSet(DataBase db)
        {
            core = new ClsCore(db, XClsType.MapSet);
        }

        public DataBase GDataBase
        {
            get { return core.DB; }
        }

        public int ClsID
        {
            get { return core.Data != null ? core.Data.Info.ID : 0; }
        }

        public string ClsName
        {
            get { return core.Name; }
            set { core.Name = value; }
        }

        public string AliasName
        {
            get { return core.Data != null ? core.Data.Info.AliasName : ""; }
            set
            {
                if (core.Data != null)
                    core.Touch().AliasName = value ?? "";
            }
        }

        public XClsType ClsType
        {
            get { return XClsType.MapSet; }
        }

        public MapSetInfo ClsInfo
        {
            get { return core.Data != null ? (MapSetInfo)core.Data.Info : null; }
        }

        public string URL
        {
            get { return core.URL; }
        }

        public IntPtr Handle
        {
            get { return core.DB != null ? core.DB.Handle : IntPtr.Zero; }
        }

        public int SrID
        {
            get { return core.Data != null ? core.Data.Info.SrID : 0; }
            set
            {
                if (core.Data != null)
                    core.Touch().SrID = value;
            }
        }

        public int DsID
        {
            get { return core.Data != null ? core.Data.Info.DsID : 0; }
        }

        public Fields Fields
        {
            get { return core.Data != null ? core.Data.Fields.Clone() : null; }
            set { UpdateFields(value ?? new Fields()); }
        }

        /// <summary>Replaces the attribute structure (values of kept fields stay); returns 1, or 0 when not open.</summary>
        public int UpdateFields(Fields fields)
        {
            if (core.Data == null || fields == null)
                return 0;
            core.Data.Fields = fields.Clone();
            foreach (var row in core.Data.Rows.Values)
            {
                if (row.Att != null)
                    row.Att.Fields = core.Data.Fields;
            }
            core.Touch();
            return 1;
        }

        public bool Open(int id, int mode)
        {
            return core.Open(id);
        }

        public bool Open(int id)
        {
            return core.Open(id);
        }

        /// <summary>Opens by name in the database, or by a GDBP:// URL.</summary>
        public bool Open(string nameOrUrl, int mode)
        {
            return core.Open(nameOrUrl);
        }

        public bool Open(string nameOrUrl)
        {
            return core.Open(nameOrUrl);
        }

        public bool HasOpen()
        {
            return core.IsOpen;
        }

        public bool Close()
        {
            bool open = core.IsOpen;
            core.Close();
            return open;
        }

        public void Dispose()
        {
            core.Close();
        }

        /// <summary>A copy of the class's metadata (a new, empty one when it has none and create is true).</summary>
        public GeoMetadata GetMetadata(bool create)
        {
            return core.GetMetadata(create);
        }

        public bool SetMetadata(GeoMetadata metadata)
        {
            return core.SetMetadata(metadata);
        }

        public static bool Remove(DataBase db, int id)
        {
            return ClsCore.Remove(db, XClsType.MapSet, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.MapSet, db.XClsIsExist(XClsType.MapSet, name));
        }

        /// <summary>The range of the map sheets (null when there are none).</summary>
        public Rect GetRect()
        {
            return Range;
        }

        /// <summary>Creates the map set and opens it; returns its id or 0.</summary>
        public int Create(string name, int srID, bool combined)
        {
            int id = core.Create(new MapSetInfo { Name = name, SrID = srID }, null);
            if (id > 0)
            {
                core.Data.Extra["Combined"] = combined;
                core.Data.Extra["Lays"] = new List<MapSetLayInfo>();
                core.Data.Extra["Frms"] = new SortedDictionary<int, KeyValuePair<MapSetFrmInfo, GeoPolygon>>();
            }
            return id;
        }

        /// <summary>True when each layer class is one class for the whole set (not one per map sheet).</summary>
        public bool Combined
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("Combined") && (bool)core.Data.Extra["Combined"]; }
        }

        private List<MapSetLayInfo> Lays
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("Lays") ? (List<MapSetLayInfo>)core.Data.Extra["Lays"] : new List<MapSetLayInfo>(); }
        }

        private SortedDictionary<int, KeyValuePair<MapSetFrmInfo, GeoPolygon>> Frms
        {
            get
            {
                return core.Data != null && core.Data.Extra.ContainsKey("Frms") ? (SortedDictionary<int, KeyValuePair<MapSetFrmInfo, GeoPolygon>>)core.Data.Extra["Frms"]
                    : new SortedDictionary<int, KeyValuePair<MapSetFrmInfo, GeoPolygon>>();
            }
        }

        public List<MapSetLayInfo> GetAllLayInfo(bool withHidden)
        {
            return new List<MapSetLayInfo>(Lays);
        }

        /// <summary>Adds a layer class; false when the name is empty or taken.</summary>
        public bool AddLay(MapSetLayInfo lay)
        {
            if (core.Data == null || lay == null || string.IsNullOrEmpty(lay.Name) || Lays.Any(l => l.Name == lay.Name))
                return false;
            Lays.Add(lay);
            core.Touch();
            return true;
        }

        public bool RemoveLay(string name)
        {
            bool done = Lays.RemoveAll(l => l.Name == name) > 0;
            if (done)
                core.Touch();
            return done;
        }

        public bool DeleteAllLays()
        {
            if (core.Data == null)
                return false;
            Lays.Clear();
            core.Touch();
            return true;
        }

        public List<int> GetAllFrmIDList(bool withHidden)
        {
            return Frms.Keys.ToList();
        }

        /// <summary>Adds a map sheet with its outline; returns its id, or 0 when the name is empty or taken.</summary>
        public int AddFrame(MapSetFrmInfo info, GeoPolygon outline)
        {
            var frms = Frms;
            if (core.Data == null || info == null || string.IsNullOrEmpty(info.Name) || frms.Values.Any(f => f.Key.Name == info.Name))
                return 0;
            int id = frms.Count > 0 ? frms.Keys.Max() + 1 : 1;
            frms[id] = new KeyValuePair<MapSetFrmInfo, GeoPolygon>(info, outline);
            core.Touch();
            return id;
        }

        public bool RemoveFrame(int frmID)
        {
            bool done = Frms.Remove(frmID);
            if (done)
                core.Touch();
            return done;
        }

        public bool DeleteAllFrames()
        {
            if (core.Data == null)
                return false;
            Frms.Clear();
            core.Touch();
            return true;
        }

        public string GetFrmName(int frmID)
        {
            KeyValuePair<MapSetFrmInfo, GeoPolygon> frm;
            return Frms.TryGetValue(frmID, out frm) ? frm.Key.Name : null;
        }

        public bool GetFrmInfo(int frmID, out MapSetFrmInfo info, out GeoPolygon outline)
        {
            KeyValuePair<MapSetFrmInfo, GeoPolygon> frm;
            bool found = Frms.TryGetValue(frmID, out frm);
            info = found ? frm.Key : null;
            outline = found ? frm.Value : null;
            return found;
        }

        /// <summary>The URL of the data of a layer (1-based) in a map sheet of an uncombined set.</summary>
        public string GetDataUrl(int frmID, int layIndex)
        {
            List<MapSetLayInfo> lays = Lays;
            string frm = GetFrmName(frmID);
            if (frm == null || layIndex < 1 || layIndex > lays.Count)
                return "";
            return lays[layIndex - 1].ClsURL + "_" + frm;
        }

        /// <summary>The range of the map sheets.</summary>
        public Rect Range
        {
            get
            {
                Rect range = null;
                foreach (var frm in Frms.Values)
                {
                    Rect r = frm.Value != null ? frm.Value.CalRect() : null;
                    if (r == null)
                        continue;
                    if (range == null)
                        range = r.Clone();
                    else
                    {
                        range.XMin = Math.Min(range.XMin, r.XMin);
                        range.YMin = Math.Min(range.YMin, r.YMin);
                        range.XMax = Math.Max(range.XMax, r.XMax);
                        range.YMax = Math.Max(range.YMax, r.YMax);
                    }
                }
                return range;
            }
        }

        public static bool ReName(DataBase db, int id, string name)
        {
            var ms = new MapSet(db);
            if (!ms.Open(id, 0))
                return false;
            ms.ClsName = name;
            return ms.ClsName == name;
        }
    }
}
