// Stand-in for the GIS SDK's network class (edges and points built from line and point classes), kept in memory in its database.
using System;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects;

namespace RalteTec.GeoDataBase.Net
{
    public class NetCls : IBasCls
    {
        internal readonly ClsCore core;

        public NetCls()
            : this(null)
        {
        }

        public NetCls(DataBase db)
        {
            core = new ClsCore(db, XClsType.NetCls);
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
            get { return XClsType.NetCls; }
        }

        public GNetClsInfo ClsInfo
        {
            get { return core.Data != null ? (GNetClsInfo)core.Data.Info : null; }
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
            return ClsCore.Remove(db, XClsType.NetCls, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.NetCls, db.XClsIsExist(XClsType.NetCls, name));
        }

        public Rect GetRect()
        {
            return null;
        }

        /// <summary>Creates the network from line classes of a feature dataset and opens it; returns its id or 0.</summary>
        public int Create(string name, int dsID, List<int> lineClsIDs)
        {
            int id = core.Create(new GNetClsInfo { Name = name, DsID = dsID }, null);
            if (id > 0)
            {
                foreach (int clsID in lineClsIDs)
                {
                    var info = GDataBase.GetXclsInfo(XClsType.SFeatureCls, clsID) as SFClsInfo;
                    if (info != null)
                        info.GNetID = id;
                }
                core.Data.Extra["SFCls"] = new List<int>(lineClsIDs);
                core.Data.Extra["Weights"] = new SortedDictionary<int, NetWeight>();
            }
            return id;
        }

        /// <summary>The simple feature classes the network is built from.</summary>
        public List<int> SFClsIDList
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("SFCls") ? new List<int>((List<int>)core.Data.Extra["SFCls"]) : new List<int>(); }
        }

        public SFeatureCls GetSFCls(int clsID)
        {
            var cls = new SFeatureCls(GDataBase);
            return cls.Open(clsID, 0) ? cls : null;
        }

        /// <summary>How a class takes part: line classes are edges, the others points.</summary>
        public NetFeature GetNetSFCls(int clsID)
        {
            var info = GDataBase.GetXclsInfo(XClsType.SFeatureCls, clsID) as SFClsInfo;
            if (info == null || !SFClsIDList.Contains(clsID))
                return null;
            return new NetFeature { ClsID = clsID, AsComplex = info.FType == GeomType.Line ? ComplexType.Edge : ComplexType.Point };
        }

        private SortedDictionary<int, NetWeight> Weights
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("Weights") ? (SortedDictionary<int, NetWeight>)core.Data.Extra["Weights"] : new SortedDictionary<int, NetWeight>(); }
        }

        public List<int> GetWeightIDList()
        {
            return Weights.Keys.ToList();
        }

        public NetWeight GetWeight(int wgtID)
        {
            NetWeight w;
            return Weights.TryGetValue(wgtID, out w) ? w : null;
        }

        /// <summary>Adds a weight; returns its id, or 0 when the name is empty or taken.</summary>
        public int AddWeight(NetWeight weight)
        {
            var weights = Weights;
            if (core.Data == null || weight == null || string.IsNullOrEmpty(weight.WgtName) || weights.Values.Any(w => w.WgtName == weight.WgtName))
                return 0;
            int id = weights.Count > 0 ? weights.Keys.Max() + 1 : 1;
            weights[id] = weight;
            core.Touch();
            return id;
        }

        public bool RemoveWeight(int wgtID)
        {
            bool done = Weights.Remove(wgtID);
            if (done)
                core.Touch();
            return done;
        }

        /// <summary>The fields that hold weights: one entry per (class, field) of each weight.</summary>
        public List<int> GetWeightFldIDList()
        {
            var ids = new List<int>();
            foreach (var pair in Weights)
            {
                for (int i = 0; i < pair.Value.Fields.Count; i++)
                    ids.Add(pair.Key * 1000 + i);
            }
            return ids;
        }

        public NetWeightFld GetWeightFld(int fldID)
        {
            NetWeight w = GetWeight(fldID / 1000);
            int i = fldID % 1000;
            return w != null && i < w.Fields.Count ? w.Fields[i] : null;
        }

        /// <summary>The field of a class that plays a part in the network ("" when none is set).</summary>
        public string GetFieldFunctionType(int clsID, FieldFunctionType type)
        {
            object value;
            return core.Data != null && core.Data.Extra.TryGetValue("Fld" + clsID + type, out value) ? (string)value : "";
        }
        public int GetEdge(int fromClsID, int arg2)
        {
            return default;
        }
        public void GetEdgeFromToNod(int nodID, out int fromNodID, out int toNodID)
        {
            fromNodID = default;
            toNodID = default;
        }
        public bool GetElement(int edgeID, object e, out int tempClsID, out long fid, out short subID)
        {
            tempClsID = default;
            fid = default;
            subID = default;
            return default;
        }
        public int GetNod(NetElemGeom netElem)
        {
            return default;
        }
        public System.Collections.Generic.List<int> GetNodeConnEdgeIDs(int nodID)
        {
            return default;
        }
    }
}
