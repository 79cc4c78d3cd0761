// Stand-in for the GIS SDK's annotation class (text placed on the map), kept in memory in its database.
using System;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;

namespace RalteTec.GeoDataBase
{
    public class AnnotationCls : IVectorCls
    {
        internal readonly ClsCore core;

        public AnnotationCls()
            : this(null)
        {
        }

        public AnnotationCls(DataBase db)
        {
            core = new ClsCore(db, XClsType.AnnotationCls);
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
            get { return XClsType.AnnotationCls; }
        }

        public AClsInfo ClsInfo
        {
            get { return core.Data != null ? (AClsInfo)core.Data.Info : null; }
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
            return ClsCore.Remove(db, XClsType.AnnotationCls, id);
        }

        public static bool Remove(DataBase db, string name)
        {
            return db != null && ClsCore.Remove(db, XClsType.AnnotationCls, db.XClsIsExist(XClsType.AnnotationCls, name));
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

        /// <summary>Appends an annotation; one given no info is stored with the text info it carries.</summary>
        public long Append(IGeometry geometry, Record att, GeomInfo info)
        {
            return core.Append(geometry, att, info ?? (geometry is TextAnno ? ((TextAnno)geometry).AnnInfo : null));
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
        public int Create(string name, AnnType type, int dsID, int srID, Fields fields)
        {
            int id = core.Create(new AClsInfo { Name = name, FType = GeomType.Annotation, DsID = dsID, SrID = srID }, fields);
            if (id > 0)
                core.Data.Extra["AnnType"] = type;
            return id;
        }

        public int Create(string name)
        {
            return Create(name, AnnType.TextAnno, 0, 0, null);
        }

        public AnnType AnnType
        {
            get { return core.Data != null && core.Data.Extra.ContainsKey("AnnType") ? (AnnType)core.Data.Extra["AnnType"] : AnnType.TextAnno; }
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

        /// <summary>Writes each annotation's anchor X (+ offset) and Y (+ offset) into the given fields (index -1: not written) for the rows meeting sql: 1 and num written, 0 when the class is not open, -1 when no row meets sql.</summary>
        public int AnchorDotToFiled(object arg1, object arg2, object arg3, object arg4, string sql, ref int num, object arg7)
        {
            RecordSet set = core.Select(sql);
            if (set == null)
                return 0;
            if (set.Count == 0)
                return -1;
            int xField = System.Convert.ToInt32(arg1), yField = System.Convert.ToInt32(arg3);
            double xOff = System.Convert.ToDouble(arg2), yOff = System.Convert.ToDouble(arg4);
            num = 0;
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                XClsData.Row row = core.Row(set.CurrentID);
                GeoAnno anno = row.Geometry as GeoAnno;
                if (anno == null || anno.AnchorDot == null)
                    continue;
                Record att = row.Att ?? (row.Att = new Record(core.Data.Fields));
                if (xField >= 0)
                    att.set_FldVal(xField, anno.AnchorDot.X + xOff);
                if (yField >= 0)
                    att.set_FldVal(yField, anno.AnchorDot.Y + yOff);
                num++;
            }
            core.Touch();
            return 1;
        }

        /// <summary>Writes each annotation's text into the (string) field for the rows meeting sql; false when the field is missing.</summary>
        public bool AnnToField(int arg1, string sql)
        {
            RecordSet set = core.Select(sql);
            if (set == null || core.Data.Fields.GetItem(arg1) == null)
                return false;
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
            {
                XClsData.Row row = core.Row(set.CurrentID);
                GeoAnno anno = row.Geometry as GeoAnno;
                (row.Att ?? (row.Att = new Record(core.Data.Fields))).set_FldVal(arg1, anno != null ? anno.Text ?? "" : "");
            }
            core.Touch();
            return true;
        }

        /// <summary>Copies the annotations into desCls, projected from this class's spatial reference into desptr (the geometries' TransSRS, or
        /// point by point through the ellipsoid transformation when one is given), and gives desCls that reference; false (nothing copied) when
        /// the references are ones the stand-in cannot convert between.</summary>
        public bool ProjTrans(RalteTec.GeoObjects.SpatialRef.SRefData desptr, AnnotationCls desCls, RalteTec.GeoObjects.Geometry.ElpTransParam ellparam)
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

        /// <summary>Copies the annotations meeting the query into saveACls; false when either class is not open.</summary>
        public bool SelectToCls(QueryDef queryDefwhere, AnnotationCls saveACls, SelectToClsOption option)
        {
            RecordSet set = core.IsOpen ? Select(queryDefwhere) : null;
            if (set == null || saveACls == null || !saveACls.HasOpen())
                return false;
            // A class made without fields takes the source's, so the copies keep their attributes.
            if (saveACls.Fields.Count == 0)
                saveACls.Fields = Fields;
            saveACls.AddSet(set);
            return true;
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
    }
}
