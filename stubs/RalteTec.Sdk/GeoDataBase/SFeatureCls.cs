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

        /// <summary>The map layers the class is attached to (MapLayer.AttachData).</summary>
        internal int Layers;

        /// <summary>Closes the class, unless a map layer shows it: disposing the class a layer gave (GetData) leaves the layer's class open.</summary>
        public void Dispose()
        {
            if (Layers == 0)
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
        /// <summary>Appends every row of the record set (geometry, attributes, info) to this class.</summary>
        public void AddSet(RecordSet recordSet)
        {
            if (recordSet == null)
                return;
            int pos = recordSet.CursorPos;
            for (recordSet.MoveFirst(); !recordSet.IsEOF; recordSet.MoveNext())
                core.Append(recordSet.Geometry, recordSet.Att, recordSet.Info);
            recordSet.CursorPos = pos;
        }

        /// <summary>The ids of the rows meeting the filter (all for an empty one).</summary>
        private System.Collections.Generic.List<long> IdsOf(string sql)
        {
            var ids = new System.Collections.Generic.List<long>();
            RecordSet set = core.Select(sql);
            if (set == null)
                return ids;
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        /// <summary>Writes a computed value of each feature's geometry into a field: 1 when done, -1 when the class has no rows, 0 when the field is missing.</summary>
        private int ValueToField(int fieldIndex, System.Func<IGeometry, double> measure, out int num)
        {
            num = 0;
            if (core.Data == null || core.Data.Fields.GetItem(fieldIndex) == null)
                return 0;
            if (core.Count == 0)
                return -1;
            foreach (XClsData.Row row in core.Data.Rows.Values)
            {
                if (row.Att == null)
                    row.Att = new Record(core.Data.Fields);
                row.Att.set_FldVal(fieldIndex, measure(row.Geometry as IGeometry));
                num++;
            }
            core.Touch();
            return 1;
        }

        /// <summary>Writes each region's area into the field (true area = plane area: no ellipsoid engine).</summary>
        public int AreaToField(bool arg1, int arg2, out int num, object arg4)
        {
            return ValueToField(arg2, PlaneGeometry.Area, out num);
        }

        /// <summary>Writes the feature's length (lines) or area and perimeter (regions) into its mpLength / mpArea / mpPerimeter fields.</summary>
        public void CalcGeomFeature(long newOid)
        {
            XClsData.Row row = core.Row(newOid);
            IGeometry geometry = row != null ? row.Geometry as IGeometry : null;
            if (geometry == null)
                return;
            Record att = row.Att ?? (row.Att = new Record(core.Data.Fields));
            Fields fields = core.Data.Fields;
            bool region = geometry is GeoPolygon || geometry is GeoPolygons;
            if (!region && fields.FindField("mpLength") >= 0)
                att.set_FldVal("mpLength", PlaneGeometry.Length(geometry));
            if (region && fields.FindField("mpArea") >= 0)
                att.set_FldVal("mpArea", PlaneGeometry.Area(geometry));
            if (region && fields.FindField("mpPerimeter") >= 0)
                att.set_FldVal("mpPerimeter", PlaneGeometry.Length(geometry));
            core.Touch();
        }

        /// <summary>The summed area of the regions meeting the filter; num: how many there are.</summary>
        public double CalTotalArea(bool arg1, string sql, out int num, object arg4)
        {
            System.Collections.Generic.List<long> ids = IdsOf(sql);
            num = ids.Count;
            double sum = 0;
            foreach (long id in ids)
                sum += PlaneGeometry.Area(GetGeometry(id));
            return sum;
        }

        /// <summary>The summed length of the lines meeting the filter; num: how many there are.</summary>
        public double CalTotalLength(bool arg1, string sql, out int num, object arg4)
        {
            System.Collections.Generic.List<long> ids = IdsOf(sql);
            num = ids.Count;
            double sum = 0;
            foreach (long id in ids)
                sum += PlaneGeometry.Length(GetGeometry(id));
            return sum;
        }

        /// <summary>Writes each line's length into the field (true length = plane length: no ellipsoid engine).</summary>
        public int LengthToField(bool arg1, int arg2, out int num, object arg4)
        {
            return ValueToField(arg2, PlaneGeometry.Length, out num);
        }

        public void LengthToField(bool arg1, int indexLength)
        {
            int num;
            LengthToField(arg1, indexLength, out num, null);
        }

        /// <summary>Copies the features into desCls, projected from this class's spatial reference into desptr (the geometries' TransSRS, or
        /// point by point through the ellipsoid transformation when one is given), and gives desCls that reference; false (nothing copied) when
        /// the references are ones the stand-in cannot convert between.</summary>
        public bool ProjTrans(RalteTec.GeoObjects.SpatialRef.SRefData desptr, SFeatureCls desCls, RalteTec.GeoObjects.Geometry.ElpTransParam ellparam)
        {
            if (core.Data == null || desCls == null || !desCls.HasOpen())
                return false;
            RalteTec.GeoObjects.SpatialRef.SRefData srcptr = GDataBase != null ? GDataBase.SpatialRefMng.Get(SrID) : null;
            double x = 0, y = 0;
            if (srcptr == null || !RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(srcptr, desptr, ellparam, ref x, ref y))
                return false;
            // A class made without fields takes the source's, so the copies keep their attributes.
            if (desCls.Fields.Count == 0)
                desCls.Fields = Fields;
            foreach (XClsData.Row row in core.Data.Rows.Values)
                desCls.core.Append(ClsCore.Project(row.Geometry, srcptr, desptr, ellparam), row.Att, row.Info);
            if (desptr != null && desCls.GDataBase != null)
                desCls.SrID = desCls.GDataBase.SpatialRefMng.AppendEx(desptr);
            return true;
        }

        /// <summary>Copies the features meeting the query into saveSCls; false when either class is not open.</summary>
        public bool SelectToCls(QueryDef queryDefwhere, SFeatureCls saveSCls, SelectToClsOption option)
        {
            RecordSet set = core.IsOpen ? Select(queryDefwhere) : null;
            if (set == null || saveSCls == null || !saveSCls.HasOpen())
                return false;
            // A class made without fields takes the source's, so the copies keep their attributes.
            if (saveSCls.Fields.Count == 0)
                saveSCls.Fields = Fields;
            saveSCls.AddSet(set);
            return true;
        }

        /// <summary>Count, sum, maximum, minimum or average of a field over the rows meeting the filter: 1 when computed, 0 when the field is missing or (except count) no row has a number.</summary>
        public int StatisticalField(string name, RalteTec.GeoObjects.Att.StatisticalType type, string sql, out double value)
        {
            value = 0;
            if (core.Data == null || core.Data.Fields.FindField(name) < 0)
                return 0;
            var numbers = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<long> ids = IdsOf(sql);
            foreach (long id in ids)
            {
                XClsData.Row row = core.Row(id);
                object v = row.Att != null ? row.Att.get_FldVal(name) : null;
                double d;
                if (v != null && double.TryParse(System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                    numbers.Add(d);
            }
            if (type == RalteTec.GeoObjects.Att.StatisticalType.STATISTICAL_COUNT)
            {
                value = ids.Count;
                return 1;
            }
            if (numbers.Count == 0)
                return 0;
            switch (type)
            {
                case RalteTec.GeoObjects.Att.StatisticalType.STATISTICAL_SUM: value = System.Linq.Enumerable.Sum(numbers); break;
                case RalteTec.GeoObjects.Att.StatisticalType.STATISTICAL_MAX: value = System.Linq.Enumerable.Max(numbers); break;
                case RalteTec.GeoObjects.Att.StatisticalType.STATISTICAL_MIN: value = System.Linq.Enumerable.Min(numbers); break;
                default: value = System.Linq.Enumerable.Average(numbers); break;
            }
            return 1;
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
        // The parameter of an info that a flag names where the names differ (a pen's colour or width by its number is an item of OutClr or OutPenW, which a feature's info may share with another's).
        private static readonly System.Collections.Generic.Dictionary<string, string> infoParams = new System.Collections.Generic.Dictionary<string, string>
        {
            { "AdjustFlag", "AdjustFlg" }, { "EndColor", "EndClr" }, { "FillColor", "FillClr" }, { "OutPenWidth", "OutPenW" }, { "PatAngle", "Angle" },
            { "PatColor", "PatClr" }, { "LinInfo.SymID", "LinStyID" }, { "RegInfo.SymID", "PatID" },
            { "OutPenColor1", "OutClr.0" }, { "OutPenColor2", "OutClr.1" }, { "OutPenColor3", "OutClr.2" },
            { "OutPenWidth1", "OutPenW.0" }, { "OutPenWidth2", "OutPenW.1" }, { "OutPenWidth3", "OutPenW.2" }
        };
        /// <summary>The value of the info's parameter that a flag names, first set to value where write is true (null where the info has none).</summary>
        private static object InfoParam(GeomInfo info, string flag, bool write = false, object value = null)
        {
            string name;
            if (!infoParams.TryGetValue(info.GetType().Name + "." + flag, out name) && !infoParams.TryGetValue(flag, out name))
                name = flag;
            string[] parts = name.Split('.');
            var p = info.GetType().GetProperty(parts[0]);
            if (p == null)
                return null;
            if (parts.Length > 1)
            {
                var items = p.GetValue(info, null) as System.Array;
                int index = int.Parse(parts[1]);
                if (items == null || index >= items.Length)
                    return null;
                if (write)
                {
                    items = (System.Array)items.Clone();
                    items.SetValue(value, index);
                    p.SetValue(info, items, null);
                }
                return items.GetValue(index);
            }
            if (write && p.CanWrite)
                p.SetValue(info, value, null);
            return p.GetValue(info, null);
        }
        /// <summary>Sets the flagged parameters of info2 on the features whose info has the flagged values of info1 (every feature when info1 is null); true when any changed.</summary>
        private bool ApplyInfo(GeomInfo info2, object info2Flag, GeomInfo info1, object info1Flag, System.Collections.Generic.List<long> ids)
        {
            if (info2 == null || info2Flag == null || core.Data == null)
                return false;
            var flags2 = System.Array.FindAll(info2Flag.GetType().GetProperties(), p => p.PropertyType == typeof(bool) && (bool)p.GetValue(info2Flag, null));
            var flags1 = info1 == null || info1Flag == null ? new System.Reflection.PropertyInfo[0]
                : System.Array.FindAll(info1Flag.GetType().GetProperties(), p => p.PropertyType == typeof(bool) && (bool)p.GetValue(info1Flag, null));
            bool changed = false;
            foreach (long id in ids ?? new System.Collections.Generic.List<long>(core.Data.Rows.Keys))
            {
                XClsData.Row row = core.Row(id);
                GeomInfo info = row != null ? row.Info as GeomInfo : null;
                if (info == null || !info2.GetType().IsInstanceOfType(info))
                    continue;
                bool meets = true;
                foreach (var f in flags1)
                {
                    if (!Equals(InfoParam(info, f.Name), InfoParam(info1, f.Name)))
                        meets = false;
                }
                if (!meets)
                    continue;
                foreach (var f in flags2)
                    InfoParam(info, f.Name, true, InfoParam(info2, f.Name));
                changed = true;
            }
            if (changed)
                core.Touch();
            return changed;
        }
        public void UpdateInfo(RalteTec.GeoObjects.Info.PntInfo info2, RalteTec.GeoObjects.Info.PntInfoFlag info2Flag, RalteTec.GeoObjects.Info.PntInfo info1, RalteTec.GeoObjects.Info.PntInfoFlag info1Flag)
        {
            ApplyInfo(info2, info2Flag, info1, info1Flag, null);
        }
        /// <summary>Sets the flagged parameters of geomInfo on every feature meeting the query.</summary>
        public void UpdateInfo(RalteTec.GeoObjects.Info.GeomInfo geomInfo, RalteTec.GeoObjects.Info.IGeomInfoFlag iGeomInfoFlag, object arg3, object arg4, QueryDef queryDef)
        {
            RecordSet set = Select(queryDef);
            var ids = new System.Collections.Generic.List<long>();
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                ids.Add(set.CurrentID);
            ApplyInfo(geomInfo, iGeomInfoFlag, arg3 as GeomInfo, arg4, ids);
        }
        public object ModelName { get; set; }
        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
        public System.Collections.Generic.List<RalteTec.GeoDataBase.RuleError> ValidateRule(int ruleID) { return core.ValidateRule(ruleID); }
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
            return ApplyInfo(info2_2, info2Flag2, info1_2, info1Fla2g2, null);
        }
        public bool UpdateInfo(RalteTec.GeoObjects.Info.RegInfo info2_3, RalteTec.GeoObjects.Info.RegInfoFlag info2Flag3, RalteTec.GeoObjects.Info.RegInfo info1_3, RalteTec.GeoObjects.Info.RegInfoFlag info1Flag3)
        {
            return ApplyInfo(info2_3, info2Flag3, info1_3, info1Flag3, null);
        }
    }
}
