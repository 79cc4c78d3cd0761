// Stand-in for the GIS SDK's simple feature class (points, lines, regions, surfaces or bodies with attributes), kept in memory in its database.
using System;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;

namespace RalteTec.GeoDataBase
{
    public class SFeatureCls : IVectorCls, System.IDisposable
    {
        internal readonly ClsCore core;

        public SFeatureCls()
            : this(null)
        {
        }

        public SFeatureCls(DataBase db)
        {
            core = new ClsCore(db, XClsType.SFeatureCls);
        }

        /// <summary>The class behind a handle handed out by Handle (sharing its database and open class).</summary>
        public SFeatureCls(IntPtr handle)
            : this((DataBase)null)
        {
            SFeatureCls other = null;
            try
            {
                other = handle != IntPtr.Zero ? System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as SFeatureCls : null;
            }
            catch (InvalidOperationException)
            {
            }
            if (other != null)
            {
                core.DB = other.core.DB;
                core.Data = other.core.Data;
            }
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
            get { return XClsType.SFeatureCls; }
        }

        public SFClsInfo ClsInfo
        {
            get { return core.Data != null ? (SFClsInfo)core.Data.Info : null; }
        }

        public string URL
        {
            get { return core.URL; }
        }

        private System.Runtime.InteropServices.GCHandle nativeHandle;

        /// <summary>The native engine's handle of this class (a GCHandle to it; SFeatureCls(IntPtr) opens it again).</summary>
        public IntPtr Handle
        {
            get
            {
                if (!nativeHandle.IsAllocated)
                    nativeHandle = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
                return System.Runtime.InteropServices.GCHandle.ToIntPtr(nativeHandle);
            }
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
            return ClsCore.Remove(db, XClsType.SFeatureCls, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.SFeatureCls, db.XClsIsExist(XClsType.SFeatureCls, name));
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

        public RalteTec.GeoObjects.GeometryType GetGeometryType(long id)
        {
            // The two geometry enums share names, not values: convert by name.
            IGeometry geometry = GetGeometry(id);
            RalteTec.GeoObjects.GeometryType type;
            return geometry != null && System.Enum.TryParse(geometry.Type.ToString(), out type) ? type : default(RalteTec.GeoObjects.GeometryType);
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
            RecordSet set = core.Select(queryDef != null ? queryDef.Filter : null);
            return set != null && queryDef != null && queryDef.WithSpatial ? set.Where(id => queryDef.Meets(GetGeometry(id))) : set;
        }

        public RecordSet SelectAllFeature()
        {
            return core.Select(null);
        }

        public long Append(IGeometry geometry)
        {
            return core.Append(geometry, null, null);
        }


        /// <summary>Creates the class in the database and opens it; returns its id, or 0 when the name is empty or taken.</summary>
        public int Create(string name, GeomType type, int dsID, int srID, Fields fields)
        {
            return core.Create(new SFClsInfo { Name = name, FType = type, DsID = dsID, SrID = srID }, fields);
        }

        public int Create(string name, GeomType type)
        {
            return Create(name, type, 0, 0, null);
        }

        /// <summary>The box around the features' geometry in 3D (2D geometry at height 0); null when there is none.</summary>
        public RalteTec.GeoObjects.Geometry3D.Rect3D GetRange3D()
        {
            RalteTec.GeoObjects.Geometry3D.Rect3D range = null;
            if (core.Data == null)
                return null;
            foreach (XClsData.Row row in core.Data.Rows.Values)
            {
                RalteTec.GeoObjects.Geometry3D.IGeometry3D g3 = row.Geometry as RalteTec.GeoObjects.Geometry3D.IGeometry3D;
                Rect r2 = g3 == null && row.Geometry is IGeometry ? ((IGeometry)row.Geometry).CalRect() : null;
                RalteTec.GeoObjects.Geometry3D.Rect3D r = g3 != null ? g3.CalRect3D() : (r2 != null ? new RalteTec.GeoObjects.Geometry3D.Rect3D(r2.XMin, r2.YMin, 0, r2.XMax, r2.YMax, 0) : null);
                if (r == null)
                    continue;
                if (range == null)
                    range = r;
                else
                    range.Union(r);
            }
            return range;
        }

        public GeomType GeomType
        {
            get { return core.Data != null ? core.Data.Info.FType : GeomType.Unknown; }
        }
        public void AddSet(RecordSet recordSet)
        {
        }
        public int AreaToField(bool arg1, int arg2, out int num, object arg4)
        {
            num = default;
            return default;
        }
        public void CalcGeomFeature(long newOid)
        {
        }
        public double CalTotalArea(bool arg1, string sql, out int num, object arg4)
        {
            num = default;
            return default;
        }
        public double CalTotalLength(bool arg1, string sql, out int num, object arg4)
        {
            num = default;
            return default;
        }
        public int LengthToField(bool arg1, int arg2, out int num, object arg4)
        {
            num = default;
            return default;
        }
        public void LengthToField(bool arg1, int indexLength)
        {
        }
        public bool ProjTrans(RalteTec.GeoObjects.SpatialRef.SRefData desptr, SFeatureCls desCls, RalteTec.GeoObjects.Geometry.ElpTransParam ellparam)
        {
            return default;
        }
        public bool SelectToCls(QueryDef queryDefwhere, SFeatureCls saveSCls, SelectToClsOption option)
        {
            return default;
        }
        public int StatisticalField(string name, RalteTec.GeoObjects.Att.StatisticalType type, string sql, out double value)
        {
            value = default;
            return default;
        }
        /// <summary>Moves, turns and scales every feature (graphic transform); false when the class is empty.</summary>
        public bool Transfrom(RalteTec.GeoObjects.Geometry.TransParams tp, RalteTec.GeoObjects.Geometry.Dot origDot, bool chgParam)
        {
            if (tp == null)
                return false;
            var ids = new System.Collections.Generic.List<long>();
            RecordSet set = Select((QueryDef)null);
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                ids.Add(set.CurrentID);
            foreach (long id in ids)
                Update(id, RalteTec.GeoMap.EditUtility.FeatureEdits.Map(GetGeometry(id), d => tp.Apply(d, origDot)));
            return ids.Count > 0;
        }
        public void UpdateInfo(RalteTec.GeoObjects.Info.PntInfo info2, RalteTec.GeoObjects.Info.PntInfoFlag info2Flag, RalteTec.GeoObjects.Info.PntInfo info1, RalteTec.GeoObjects.Info.PntInfoFlag info1Flag)
        {
        }
        public void UpdateInfo(RalteTec.GeoObjects.Info.GeomInfo geomInfo, RalteTec.GeoObjects.Info.IGeomInfoFlag iGeomInfoFlag, object arg3, object arg4, QueryDef queryDef)
        {
        }
        public object ModelName { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public System.Collections.Generic.List<RalteTec.GeoDataBase.RuleError> ValidateRule(int ruleID) { return default; }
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
        public bool UpdateInfo(RalteTec.GeoObjects.Info.LinInfo info2_2, RalteTec.GeoObjects.Info.LinInfoFlag info2Flag2, RalteTec.GeoObjects.Info.LinInfo info1_2, RalteTec.GeoObjects.Info.LinInfoFlag info1Fla2g2)
        {
            return default;
        }
        public bool UpdateInfo(RalteTec.GeoObjects.Info.RegInfo info2_3, RalteTec.GeoObjects.Info.RegInfoFlag info2Flag3, RalteTec.GeoObjects.Info.RegInfo info1_3, RalteTec.GeoObjects.Info.RegInfoFlag info1Flag3)
        {
            return default;
        }
    }
}
