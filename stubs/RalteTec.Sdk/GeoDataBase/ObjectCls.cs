// Stand-in for the GIS SDK's object class (an attribute table), kept in memory in its database.
using System;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;

namespace RalteTec.GeoDataBase
{
    public class ObjectCls : IVectorCls
    {
        internal readonly ClsCore core;

        public ObjectCls()
            : this(null)
        {
        }

        public ObjectCls(DataBase db)
        {
            core = new ClsCore(db, XClsType.ObjectCls);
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
            get { return XClsType.ObjectCls; }
        }

        public OClsInfo ClsInfo
        {
            get { return core.Data != null ? (OClsInfo)core.Data.Info : null; }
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

        /// <summary>The fields that have an attribute index.</summary>
        public System.Collections.Generic.List<string> GetIndexes()
        {
            return core.Indexes();
        }

        /// <summary>Indexes a field of the class; false when there is no such field or it is indexed already.</summary>
        public bool CreateIndex(string fieldName)
        {
            return core.CreateIndex(fieldName);
        }

        public bool DropIndex(string fieldName)
        {
            return core.Indexes().Remove(fieldName);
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
            return ClsCore.Remove(db, XClsType.ObjectCls, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.ObjectCls, db.XClsIsExist(XClsType.ObjectCls, name));
        }

        public int Count
        {
            get { return core.Count; }
        }

        public Rect Range
        {
            get { return core.Range(); }
        }

        public Rect CalRange()
        {
            return core.Range();
        }

        public Rect GetRect()
        {
            return core.Range();
        }

        public string SubTypeFieldName
        {
            get { return core.Data != null ? core.Data.Info.SubTypeField : null; }
            set
            {
                if (core.Data != null)
                    core.Touch().SubTypeField = value;
            }
        }

        public long Append(IGeometry geometry, Record att, GeomInfo info)
        {
            return core.Append(geometry, att, info);
        }

        public bool Update(long id, IGeometry geometry, Record att, GeomInfo info)
        {
            return core.Update(id, geometry, att, info);
        }

        public bool Update(long id, IGeometry geometry)
        {
            return core.Update(id, geometry, null, null);
        }

        public bool Get(long id, out IGeometry geometry, out Record att, out GeomInfo info)
        {
            var row = core.Row(id);
            geometry = row != null ? row.Geometry as IGeometry : null;
            att = row != null && row.Att != null ? row.Att.Clone() : null;
            info = row != null ? row.Info as GeomInfo : null;
            return row != null;
        }

        public IGeometry GetGeometry(long id)
        {
            var row = core.Row(id);
            return row != null ? row.Geometry as IGeometry : null;
        }

        public GeomType GetGeometryType(long id)
        {
            IGeometry geometry = GetGeometry(id);
            GeomType type;
            return geometry != null && Enum.TryParse(geometry.Type.ToString(), out type) ? type : GeomType.Unknown;
        }

        public Record GetAtt(long id)
        {
            var row = core.Row(id);
            return row != null && row.Att != null ? row.Att.Clone() : null;
        }

        public GeomInfo GetInfo(long id)
        {
            var row = core.Row(id);
            return row != null ? row.Info as GeomInfo : null;
        }

        public bool UpdateAtt(long id, Record att)
        {
            return core.Update(id, null, att, null);
        }

        public bool UpdateInfo(long id, GeomInfo info)
        {
            return core.Update(id, null, null, info);
        }

        public bool Delete(long id)
        {
            return core.Delete(id);
        }

        public bool Clear()
        {
            core.Clear();
            return core.IsOpen;
        }

        public RecordSet Select(QueryDef queryDef)
        {
            return core.Select(queryDef != null ? queryDef.Filter : null);
        }

        public RecordSet Select(string filter)
        {
            return core.Select(filter);
        }

        /// <summary>Creates the class in the database and opens it; returns its id, or 0 when the name is empty or taken.</summary>
        public int Create(string name, int dsID, int srID, Fields fields)
        {
            return core.Create(new OClsInfo { Name = name, DsID = dsID, SrID = srID }, fields);
        }
        public System.Collections.Generic.List<RalteTec.GeoDataBase.RuleError> ValidateRule(int ruleID) { return core.ValidateRule(ruleID); }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        /// <summary>The relation classes the class takes part in (as origin or destination).</summary>
        public System.Collections.Generic.List<int> Relations
        {
            get { return core.Relations(); }
            set { }
        }
        /// <summary>The subtypes of the class (by the values of SubTypeFieldName).</summary>
        public RalteTec.GeoObjects.Att.SubTypes SubTypes
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("SubTypes") ? (RalteTec.GeoObjects.Att.SubTypes)core.Data.Extra["SubTypes"] : null; }
            set
            {
                if (core.Data != null)
                {
                    core.Touch();
                    core.Data.Extra["SubTypes"] = value;
                }
            }
        }
        public RalteTec.GeoObjects.Geometry.Rect GetRect(long id)
        {
            IGeometry geometry = GetGeometry(id);
            return geometry != null ? geometry.CalRect() : null;
        }
    }
}
