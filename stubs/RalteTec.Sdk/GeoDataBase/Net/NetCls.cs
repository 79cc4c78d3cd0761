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

        /// <summary>The range of the classes the network is built from (null when they have none).</summary>
        public Rect GetRect()
        {
            Rect range = null;
            foreach (int clsID in SFClsIDList)
            {
                SFeatureCls cls = GDataBase != null ? GetSFCls(clsID) : null;
                Rect r = cls != null ? cls.Range : null;
                if (r == null || r.XMax < r.XMin)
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
        /// <summary>An element of the network: a feature (class 0 for a junction made where line ends meet) and, for an edge, its end nodes.</summary>
        private class Elem
        {
            public int ClsID;
            public long FID;
            public Dot At;
            public int From, To;
        }

        /// <summary>The network's edges and nodes, built from its classes: each line feature an edge, each point feature a node,
        /// and a junction node where line ends meet with no point feature there. Ids start at 1.</summary>
        private void Topology(out List<Elem> edges, out List<Elem> nodes)
        {
            edges = new List<Elem>();
            nodes = new List<Elem>();
            var lines = new List<KeyValuePair<Elem, IGeometry>>();
            foreach (int clsID in SFClsIDList)
            {
                SFeatureCls cls = GDataBase != null ? GetSFCls(clsID) : null;
                if (cls == null)
                    continue;
                foreach (var pair in cls.core.Data.Rows)
                {
                    IGeometry g = pair.Value.Geometry as IGeometry;
                    if (g is GeoPoint point && point.Dot != null)
                        nodes.Add(new Elem { ClsID = clsID, FID = pair.Key, At = new Dot(point.Dot.X, point.Dot.Y) });
                    else if (g is IGeoLine || g is GeoLines)
                        lines.Add(new KeyValuePair<Elem, IGeometry>(new Elem { ClsID = clsID, FID = pair.Key }, g));
                }
            }
            foreach (var line in lines)
            {
                List<Dot> dots = PlaneGeometry.Points(line.Value);
                if (dots.Count == 0)
                    continue;
                line.Key.From = NodeAt(nodes, dots[0]);
                line.Key.To = NodeAt(nodes, dots[dots.Count - 1]);
                edges.Add(line.Key);
            }
        }

        private static int NodeAt(List<Elem> nodes, Dot at)
        {
            int i = nodes.FindIndex(n => Math.Abs(n.At.X - at.X) < 1e-9 && Math.Abs(n.At.Y - at.Y) < 1e-9);
            if (i < 0)
            {
                nodes.Add(new Elem { At = at });
                i = nodes.Count - 1;
            }
            return i + 1;
        }

        /// <summary>The edge of a line feature, or 0.</summary>
        public int GetEdge(int fromClsID, int arg2)
        {
            List<Elem> edges, nodes;
            Topology(out edges, out nodes);
            return edges.FindIndex(e => e.ClsID == fromClsID && e.FID == arg2) + 1;
        }
        /// <summary>The end nodes of an edge (0 for an edge that does not exist).</summary>
        public void GetEdgeFromToNod(int nodID, out int fromNodID, out int toNodID)
        {
            List<Elem> edges, nodes;
            Topology(out edges, out nodes);
            bool found = nodID > 0 && nodID <= edges.Count;
            fromNodID = found ? edges[nodID - 1].From : 0;
            toNodID = found ? edges[nodID - 1].To : 0;
        }
        /// <summary>The feature of an edge (e = ElemType.E) or node (ElemType.N); false when there is no such element or it is a junction with no feature.</summary>
        public bool GetElement(int edgeID, object e, out int tempClsID, out long fid, out short subID)
        {
            List<Elem> edges, nodes;
            Topology(out edges, out nodes);
            List<Elem> list = e is ElemType && (ElemType)e == ElemType.N ? nodes : edges;
            Elem elem = edgeID > 0 && edgeID <= list.Count ? list[edgeID - 1] : null;
            tempClsID = elem != null ? elem.ClsID : 0;
            fid = elem != null ? elem.FID : 0;
            subID = 0;
            return elem != null && elem.ClsID > 0;
        }
        /// <summary>The node of a point feature, or 0.</summary>
        public int GetNod(NetElemGeom netElem)
        {
            List<Elem> edges, nodes;
            Topology(out edges, out nodes);
            return netElem == null ? 0 : nodes.FindIndex(n => n.ClsID == netElem.FClsID && n.FID == netElem.FID) + 1;
        }
        /// <summary>The edges that start or end at the node.</summary>
        public System.Collections.Generic.List<int> GetNodeConnEdgeIDs(int nodID)
        {
            List<Elem> edges, nodes;
            Topology(out edges, out nodes);
            var ids = new List<int>();
            for (int i = 0; i < edges.Count; i++)
            {
                if (edges[i].From == nodID || edges[i].To == nodID)
                    ids.Add(i + 1);
            }
            return ids;
        }
    }
}
