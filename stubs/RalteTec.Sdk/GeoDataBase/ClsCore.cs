// Stand-in for the GIS SDK's class access shared by every kind of class: open, create, rows, query. A class named by a
// file:/// URL (a point .wt, line .wl or region .wp file; "@ann" after a .wt names its annotations) is named as the file,
// extension and all, and kept in a database of its own while open: opening reads the file, closing writes it, in the
// plain form of the stand-in's import and export (DataConvert/ImExportFunction.cs). Such a file holds points or
// annotations: the other part of a .wt is empty, and is written to the file only when the file holds none of the first.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Metadata;

namespace RalteTec.GeoDataBase
{
    internal class ClsCore
    {
        private readonly XClsType kind;
        public DataBase DB;
        public XClsData Data;

        public ClsCore(DataBase db, XClsType kind)
        {
            DB = db;
            this.kind = kind;
        }

        public bool IsOpen
        {
            get { return Data != null && DB != null && DB.Store != null; }
        }

        /// <summary>The file of a class named by a file:/// URL, while it is open (null for a class of a database).</summary>
        public string FilePath;
        private bool fileAnn, fileNew;

        private static bool IsFileUrl(string url)
        {
            return url != null && url.StartsWith("file:///", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The path a file:/// URL names (its '\' the system's separator); ann: it names a .wt file's annotations.</summary>
        private static string FileOf(string url, out bool ann)
        {
            string path = url.Substring("file:///".Length);
            ann = path.EndsWith("@ann", StringComparison.OrdinalIgnoreCase);
            if (ann)
                path = path.Substring(0, path.Length - 4);
            if (System.IO.Path.DirectorySeparatorChar != '/')
                return path;
            // "file:///" + "/folder\\name.wt" as the callers join them, or "file:///folder/name.wt".
            path = path.Replace('\\', '/');
            return path.StartsWith("/") ? path : "/" + path;
        }

        /// <summary>Reads the class of a file into a database of its own (an empty class of this kind when the file holds the other part).</summary>
        private bool OpenFile(string url)
        {
            bool ann;
            string path = FileOf(url, out ann);
            string name = System.IO.Path.GetFileName(path);
            DataBase db = System.IO.File.Exists(path) ? DataBase.OpenTempDB() : null;
            if (db == null || !RalteTec.DataConvert.ImExportFunction.ImportTable(db, 0, name, path))
            {
                DataBase.FreeTempDB(db);
                return false;
            }
            DB = db;
            int id = db.XClsIsExist(kind, name);
            if (id > 0)
                Open(id);
            else if (kind == XClsType.SFeatureCls || kind == XClsType.AnnotationCls)
                Create(kind == XClsType.SFeatureCls ? new SFClsInfo { Name = name, FType = FileKind(path) } : (XClsInfo)new AClsInfo { Name = name, FType = RalteTec.GeoObjects.GeomType.Annotation }, null);
            if (Data == null)
            {
                DataBase.FreeTempDB(db);
                DB = null;
                return false;
            }
            FilePath = path;
            fileAnn = ann;
            db.store.Dirty = false;
            return true;
        }

        /// <summary>The kind of features a file's extension names.</summary>
        private static RalteTec.GeoObjects.GeomType FileKind(string path)
        {
            switch (System.IO.Path.GetExtension(path).ToLowerInvariant())
            {
                case ".wl": return RalteTec.GeoObjects.GeomType.Line;
                case ".wp": return RalteTec.GeoObjects.GeomType.Region;
                default: return RalteTec.GeoObjects.GeomType.Point;
            }
        }

        /// <summary>Writes the class to its file (made anew, or changed since it was read), unless the file holds features of the other part of a .wt.</summary>
        private void WriteFile()
        {
            if (!fileNew && !DB.store.Dirty)
                return;
            bool annotations = kind == XClsType.AnnotationCls;
            if (System.IO.File.Exists(FilePath))
            {
                string[] lines = System.IO.File.ReadAllLines(FilePath).SkipWhile(l => l.StartsWith("SRS:")).ToArray();
                if (lines.Length > 1 && lines[0].StartsWith("WKT:") && lines[0].StartsWith("WKT:Annotation") != annotations && lines.Skip(1).Any(l => l.Trim().Length > 0))
                    return;
            }
            IVectorCls cls;
            if (annotations)
                cls = new AnnotationCls(DB);
            else
                cls = new SFeatureCls(DB);
            (annotations ? ((AnnotationCls)cls).core : ((SFeatureCls)cls).core).Data = Data;
            RalteTec.DataConvert.ImExportFunction.WriteTable(cls, FilePath);
        }

        public bool Open(int id)
        {
            Data = DB != null && DB.Store != null ? DB.Store.Get(kind, id) : null;
            return Data != null;
        }

        /// <summary>Opens by class name, or by a GDBP:// URL (which also opens the database).</summary>
        public bool Open(string nameOrUrl)
        {
            if (IsFileUrl(nameOrUrl))
                return OpenFile(nameOrUrl);
            if (nameOrUrl != null && nameOrUrl.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
            {
                DataBase db;
                XClsType type;
                int id;
                if (!GdbUrl.Resolve(nameOrUrl, out db, out type, out id) || type != kind)
                    return false;
                DB = db;
                return Open(id);
            }
            return DB != null && Open(DB.XClsIsExist(kind, nameOrUrl));
        }

        public int Create(XClsInfo info, Fields fields)
        {
            if (IsFileUrl(info.Name))
            {
                string path = FileOf(info.Name, out fileAnn);
                DB = DataBase.OpenTempDB();
                info.Name = System.IO.Path.GetFileName(path);
                int made = Create(info, fields);
                if (made > 0)
                {
                    FilePath = path;
                    fileNew = true;
                }
                else
                    DataBase.FreeTempDB(DB);
                return made;
            }
            if (DB == null && info.Name != null && info.Name.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
            {
                DB = DataBase.OpenByURL(info.Name);
                string source, dbName;
                List<string> rest;
                // A class named in a dataset (.../ds/dataset/kind/name) is made in that dataset.
                if (DB != null && GdbUrl.Split(info.Name, out source, out dbName, out rest) && rest.Count > 3 && GdbUrl.TypeOf(rest[0]) == XClsType.FeatureDataSet)
                    info.DsID = DB.XClsIsExist(XClsType.FeatureDataSet, rest[1]);
                info.Name = info.Name.Substring(info.Name.LastIndexOf('/') + 1);
            }
            if (DB == null || DB.Store == null)
                return 0;
            info.Type = kind;
            var data = new XClsData(info, fields != null ? fields.Clone() : null);
            int id = DB.Store.Add(data);
            if (id > 0)
                Data = data;
            return id;
        }

        public void Close()
        {
            if (FilePath != null)
            {
                if (Data != null)
                    WriteFile();
                DataBase.FreeTempDB(DB);
                DB = null;
                FilePath = null;
                fileNew = false;
            }
            Data = null;
        }

        public static bool Remove(DataBase db, XClsType kind, int id)
        {
            return db != null && db.Store != null && db.Store.Remove(kind, id);
        }

        public string Name
        {
            get { return Data != null ? Data.Info.Name : ""; }
            set
            {
                if (Data != null && !string.IsNullOrEmpty(value) && (DB.Store.Find(kind, value) == null || DB.Store.Find(kind, value) == Data))
                    Touch().Name = value;
            }
        }

        public XClsInfo Touch()
        {
            Data.Info.ModifyTime = DateTime.Now;
            if (DB != null && DB.store != null)
                DB.store.Dirty = true;
            return Data.Info;
        }

        public string URL
        {
            get
            {
                if (Data == null)
                    return "";
                if (FilePath != null)
                    return "file:///" + FilePath + (fileAnn ? "@ann" : "");
                string url = DB.URL + "/";
                if (Data.Info.DsID > 0 && kind != XClsType.RasterDataset && kind != XClsType.FeatureDataSet)
                    url += "ds/" + DB.GetXclsName(XClsType.FeatureDataSet, Data.Info.DsID) + "/";
                return url + UrlSegment(kind) + "/" + Data.Info.Name;
            }
        }

        /// <summary>A feature's geometry in another spatial reference: its TransSRS, or each of its points through the ellipsoid transformation.</summary>
        public static object Project(object geometry, RalteTec.GeoObjects.SpatialRef.SRefData from, RalteTec.GeoObjects.SpatialRef.SRefData to, ElpTransParam param)
        {
            if (!(geometry is IGeometry))
                return geometry;
            if (param == null)
                return ((IGeometry)geometry).TransSRS(from, to);
            return RalteTec.GeoMap.EditUtility.FeatureEdits.Map((IGeometry)geometry, d =>
            {
                double x = d.X, y = d.Y;
                RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(from, to, param, ref x, ref y);
                return new Dot(x, y);
            });
        }

        public static string UrlSegment(XClsType type)
        {
            switch (type)
            {
                case XClsType.FeatureDataSet: return "ds";
                case XClsType.SFeatureCls: return "sfcls";
                case XClsType.AnnotationCls: return "acls";
                case XClsType.ObjectCls: return "ocls";
                case XClsType.RelationCls: return "rcls";
                case XClsType.GNetLinkCls: return "ncls";
                case XClsType.RasterCatalog: return "rcat";
                case XClsType.RasterDataset: return "ras";
                case XClsType.MapSet: return "mapset";
                default: return type.ToString().ToLowerInvariant();
            }
        }

        public GeoMetadata GetMetadata(bool create)
        {
            object md = null;
            if (Data == null || !Data.Extra.TryGetValue("Metadata", out md))
                return create && Data != null ? new GeoMetadata() : null;
            return ((GeoMetadata)md).Clone();
        }

        public bool SetMetadata(GeoMetadata metadata)
        {
            if (Data == null)
                return false;
            if (metadata == null)
                Data.Extra.Remove("Metadata");
            else
                Data.Extra["Metadata"] = metadata.Clone();
            Touch();
            return true;
        }

        /// <summary>The relation classes whose origin or destination is this class.</summary>
        public List<int> Relations()
        {
            var ids = new List<int>();
            if (Data == null)
                return ids;
            foreach (XClsData rel in DB.Store.Of(XClsType.RelationCls).Values)
            {
                var info = rel.Info as RClsInfo;
                if (info != null && ((info.OrigClsType == kind && info.OrigClsID == Data.Info.ID) || (info.DestClsType == kind && info.DestClsID == Data.Info.ID)))
                    ids.Add(info.ID);
            }
            return ids;
        }

        public List<string> Indexes()
        {
            if (Data == null)
                return new List<string>();
            object list;
            if (!Data.Extra.TryGetValue("Indexes", out list))
                Data.Extra["Indexes"] = list = new List<string>();
            return (List<string>)list;
        }

        public bool CreateIndex(string fieldName)
        {
            List<string> indexes = Indexes();
            if (Data == null || Data.Fields.FindField(fieldName) < 0 || indexes.Contains(fieldName))
                return false;
            indexes.Add(fieldName);
            Touch();
            return true;
        }

        public int Count
        {
            get { return Data != null ? Data.Rows.Count : 0; }
        }

        /// <summary>Raised after a row is appended, updated or deleted: the class's data, the row's id, the row before (null: appended) and after (null: deleted); an edit history records it.</summary>
        internal static event Action<XClsData, long, XClsData.Row, XClsData.Row> RowChanged;

        public long Append(object geometry, Record att, object info)
        {
            if (Data == null)
                return 0;
            long id = Data.NextRowID++;
            Data.Rows[id] = new XClsData.Row
            {
                Geometry = geometry is IGeometry ? ((IGeometry)geometry).Clone() : geometry,
                Att = CopyAtt(att),
                Info = info is GeomInfo ? ((GeomInfo)info).Clone() : info
            };
            Touch();
            RowChanged?.Invoke(Data, id, null, Data.Rows[id]);
            return id;
        }

        private Record CopyAtt(Record att)
        {
            Record copy = att != null ? att.Clone() : new Record();
            copy.Fields = Data.Fields;
            return copy;
        }

        public XClsData.Row Row(long id)
        {
            XClsData.Row row = null;
            if (Data != null)
                Data.Rows.TryGetValue(id, out row);
            return row;
        }

        public bool Update(long id, object geometry, Record att, object info)
        {
            XClsData.Row row = Row(id);
            if (row == null)
                return false;
            var before = new XClsData.Row { Geometry = row.Geometry, Att = row.Att, Info = row.Info };
            if (geometry != null)
                row.Geometry = geometry is IGeometry ? ((IGeometry)geometry).Clone() : geometry;
            if (att != null)
                row.Att = CopyAtt(att);
            if (info != null)
                row.Info = info is GeomInfo ? ((GeomInfo)info).Clone() : info;
            Touch();
            RowChanged?.Invoke(Data, id, before, row);
            return true;
        }

        public bool Delete(long id)
        {
            XClsData.Row row = Row(id);
            bool done = Data != null && Data.Rows.Remove(id);
            if (done)
            {
                Touch();
                RowChanged?.Invoke(Data, id, row, null);
            }
            return done;
        }

        public void Clear()
        {
            if (Data != null)
            {
                Data.Rows.Clear();
                // An emptied class numbers its features from 1 again.
                Data.NextRowID = 1;
                Touch();
            }
        }

        /// <summary>The range of the class's features (null when it has none).</summary>
        public Rect Range()
        {
            Rect range = null;
            if (Data == null)
                return null;
            foreach (XClsData.Row row in Data.Rows.Values)
            {
                var geometry = row.Geometry as IGeometry;
                Rect r = geometry != null ? geometry.CalRect() : null;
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

        /// <summary>The ids of the rows whose attributes meet the filter (an expression over field names and ID).</summary>
        public RecordSet Select(string filter)
        {
            if (Data == null)
                return null;
            if (string.IsNullOrWhiteSpace(filter))
                return new RecordSet(Data, Data.Rows.Keys.ToList());
            var table = new DataTable();
            table.Columns.Add("ID", typeof(long));
            for (int i = 0; i < Data.Fields.Count; i++)
            {
                Field f = Data.Fields.GetItem(i);
                if (!table.Columns.Contains(f.FieldName))
                    table.Columns.Add(f.FieldName, ColumnType(f.FieldType));
            }
            foreach (var pair in Data.Rows)
            {
                DataRow dr = table.NewRow();
                dr["ID"] = pair.Key;
                for (int i = 1; i < table.Columns.Count; i++)
                {
                    object v = pair.Value.Att != null ? pair.Value.Att.get_FldVal(table.Columns[i].ColumnName) : null;
                    try
                    {
                        dr[i] = v == null ? DBNull.Value : Convert.ChangeType(v, table.Columns[i].DataType);
                    }
                    catch (Exception)
                    {
                        dr[i] = DBNull.Value;
                    }
                }
                table.Rows.Add(dr);
            }
            try
            {
                filter = ComputeFunctions(table, filter);
                return new RecordSet(Data, table.Select(filter).Select(r => (long)r["ID"]).ToList());
            }
            catch (Exception e) when (e is EvaluateException || e is SyntaxErrorException || e is FormatException || e is InvalidCastException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // A filter that cannot be read or computed finds nothing: the query failed.
                return null;
            }
        }

        // The SQL functions of the query dialogs' function lists, by name (any case): each takes its arguments' values.
        private static readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
        {
            { "Abs", a => Math.Abs(D(a[0])) }, { "Exp", a => Math.Exp(D(a[0])) }, { "Floor", a => Math.Floor(D(a[0])) },
            { "Ceil", a => Math.Ceiling(D(a[0])) }, { "Sin", a => Math.Sin(D(a[0])) }, { "Cos", a => Math.Cos(D(a[0])) },
            { "Tan", a => Math.Tan(D(a[0])) }, { "Cot", a => 1 / Math.Tan(D(a[0])) }, { "LN", a => Math.Log(D(a[0])) },
            { "Sqrt", a => Math.Sqrt(D(a[0])) },
            { "ASCII", a => (int)S(a[0])[0] }, { "Chr", a => ((char)N(a[0])).ToString() },
            { "Format", a => a[0] is IFormattable f ? f.ToString(S(a[1]), System.Globalization.CultureInfo.InvariantCulture) : S(a[0]) },
            // Instr([start,] text, sought): the 1-based place of the sought text, 0 where it is not found.
            { "Instr", a => a.Length > 2 ? S(a[1]).IndexOf(S(a[2]), N(a[0]) - 1, StringComparison.Ordinal) + 1 : S(a[0]).IndexOf(S(a[1]), StringComparison.Ordinal) + 1 },
            { "Lower", a => S(a[0]).ToLowerInvariant() }, { "Upper", a => S(a[0]).ToUpperInvariant() },
            { "Left", a => S(a[0]).Substring(0, Math.Min(N(a[1]), S(a[0]).Length)) },
            { "Right", a => S(a[0]).Substring(Math.Max(0, S(a[0]).Length - N(a[1]))) },
            { "Mid", a => a.Length > 2 ? new string(S(a[0]).Skip(N(a[1]) - 1).Take(N(a[2])).ToArray()) : new string(S(a[0]).Skip(N(a[1]) - 1).ToArray()) },
            { "LTrim", a => S(a[0]).TrimStart() }, { "RTrim", a => S(a[0]).TrimEnd() }, { "Trim", a => S(a[0]).Trim() },
            { "Space", a => new string(' ', N(a[0])) }, { "String", a => new string(S(a[1])[0], N(a[0])) },
            // StrConv(text, 1 upper case, 2 lower case, 3 each word capitalised).
            { "StrConv", a => N(a[1]) == 1 ? S(a[0]).ToUpperInvariant() : N(a[1]) == 2 ? S(a[0]).ToLowerInvariant() : System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(S(a[0]).ToLowerInvariant()) },
            // QBColor(0-15): the RGB number (red in the low byte) of the 16 basic colours.
            { "QBColor", a => new[] { 0, 0x800000, 0x008000, 0x808000, 0x000080, 0x800080, 0x008080, 0xC0C0C0, 0x808080, 0xFF0000, 0x00FF00, 0xFFFF00, 0x0000FF, 0xFF00FF, 0x00FFFF, 0xFFFFFF }[N(a[0])] },
            { "Date", a => DateTime.Today }, { "SysDate", a => DateTime.Now },
            { "DateAdd", a => DateAdd(S(a[0]), N(a[1]), Convert.ToDateTime(a[2])) },
            { "DateDiff", a => DateDiff(S(a[0]), Convert.ToDateTime(a[1]), Convert.ToDateTime(a[2])) },
            { "DatePart", a => DatePart(S(a[0]), Convert.ToDateTime(a[1])) },
        };

        private static double D(object v) { return Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture); }
        private static int N(object v) { return Convert.ToInt32(v, System.Globalization.CultureInfo.InvariantCulture); }
        private static string S(object v) { return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture); }

        // Intervals: yyyy year, q quarter, m month, d / y day, ww week, h hour, n minute, s second.
        private static DateTime DateAdd(string interval, int n, DateTime date)
        {
            switch (interval.ToLowerInvariant())
            {
                case "yyyy": return date.AddYears(n);
                case "q": return date.AddMonths(3 * n);
                case "m": return date.AddMonths(n);
                case "ww": return date.AddDays(7 * n);
                case "h": return date.AddHours(n);
                case "n": return date.AddMinutes(n);
                case "s": return date.AddSeconds(n);
                default: return date.AddDays(n);
            }
        }

        private static long DateDiff(string interval, DateTime from, DateTime to)
        {
            switch (interval.ToLowerInvariant())
            {
                case "yyyy": return to.Year - from.Year;
                case "q": return (to.Year - from.Year) * 4 + (to.Month - 1) / 3 - (from.Month - 1) / 3;
                case "m": return (to.Year - from.Year) * 12 + to.Month - from.Month;
                case "ww": return (long)Math.Floor((to.Date - from.Date).TotalDays / 7);
                case "h": return (long)Math.Floor((to - from).TotalHours);
                case "n": return (long)Math.Floor((to - from).TotalMinutes);
                case "s": return (long)Math.Floor((to - from).TotalSeconds);
                default: return (long)(to.Date - from.Date).TotalDays;
            }
        }

        private static int DatePart(string interval, DateTime date)
        {
            switch (interval.ToLowerInvariant())
            {
                case "yyyy": return date.Year;
                case "q": return (date.Month - 1) / 3 + 1;
                case "m": return date.Month;
                case "y": return date.DayOfYear;
                case "w": return (int)date.DayOfWeek + 1;
                case "h": return date.Hour;
                case "n": return date.Minute;
                case "s": return date.Second;
                default: return date.Day;
            }
        }

        // Computes each call of a function above into a column of the table (innermost calls first, each argument an
        // expression of the table's columns, parentheses included), and gives the filter reading those columns in their place.
        private static string ComputeFunctions(DataTable table, string filter)
        {
            // Each call, nested ones too: its name, and its arguments up to the parenthesis pairing its own.
            var call = new System.Text.RegularExpressions.Regex(@"\b(?=([A-Za-z]\w*)\s*\(((?:[^()']|'[^']*'|(?<o>\()|(?<-o>\)))*(?(o)(?!)))\))");
            for (int n = 0; ; n++)
            {
                System.Text.RegularExpressions.Match m = call.Matches(filter).Cast<System.Text.RegularExpressions.Match>().FirstOrDefault(c => Functions.ContainsKey(c.Groups[1].Value)
                    && !call.Matches(c.Groups[2].Value).Cast<System.Text.RegularExpressions.Match>().Any(inner => Functions.ContainsKey(inner.Groups[1].Value)));
                if (m == null)
                    return filter;
                // The arguments part at the commas outside quotes and parentheses.
                string[] args = string.IsNullOrWhiteSpace(m.Groups[2].Value) ? new string[0]
                    : System.Text.RegularExpressions.Regex.Matches(m.Groups[2].Value, @"(?:'[^']*'|(?<o>\()|(?<-o>\))|(?(o)[^()']|[^,()']))+").Cast<System.Text.RegularExpressions.Match>().Select(a => a.Value).ToArray();
                var argColumns = args.Select((a, i) => table.Columns.Add("_f" + n + "_" + i, typeof(object), a.Trim())).ToList();
                object[] values = table.Rows.Cast<DataRow>().Select(r => argColumns.Any(c => r[c] is DBNull) ? null
                    : Functions[m.Groups[1].Value](argColumns.Select(c => r[c]).ToArray())).ToArray();
                object first = values.FirstOrDefault(v => v != null);
                DataColumn result = table.Columns.Add("_f" + n, first != null ? first.GetType() : typeof(string));
                for (int i = 0; i < values.Length; i++)
                    table.Rows[i][result] = values[i] ?? DBNull.Value;
                filter = filter.Substring(0, m.Index) + result.ColumnName + filter.Substring(m.Groups[2].Index + m.Groups[2].Length + 1);
            }
        }

        /// <summary>The rows breaking an attribute rule of the database (a value outside the field's range or codes); empty for other rules.</summary>
        public List<RuleError> ValidateRule(int ruleID)
        {
            var errors = new List<RuleError>();
            int clsID;
            AttRule rule = DB != null && Data != null ? DB.RuleMng.Get(ruleID, out clsID) as AttRule : null;
            IDomain domain = rule != null ? DB.DomainMng.Get(rule.DmnID) : null;
            if (domain == null)
                return errors;
            string subField = Data.Info.SubTypeField;
            foreach (var pair in Data.Rows)
            {
                Record att = pair.Value.Att;
                if (att == null || !string.IsNullOrEmpty(subField) && rule.SubType != 0 && Convert.ToString(att.get_FldVal(subField)) != rule.SubType.ToString())
                    continue;
                object v = att.get_FldVal(rule.FldName);
                if (v == null || v is DBNull)
                    continue;
                bool ok;
                if (domain is RangeDomain range)
                {
                    double d;
                    ok = double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)
                        && d >= range.MinValue && d <= range.MaxValue;
                }
                else if (domain is CodeDomain code)
                    ok = code.Codes.Any(c => c.Key == Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                else
                    ok = true;
                if (!ok)
                    errors.Add(new RuleError { OID = pair.Key, ruleID = (uint)ruleID, clsIDType = RuleClsIDType.OrigClsID });
            }
            return errors;
        }

        private static Type ColumnType(FieldType type)
        {
            switch (type)
            {
                case FieldType.Boolean: return typeof(bool);
                case FieldType.Byte:
                case FieldType.Short:
                case FieldType.Int:
                case FieldType.AutoID:
                case FieldType.IDRef:
                case FieldType.Color: return typeof(int);
                case FieldType.Long: return typeof(long);
                case FieldType.Float:
                case FieldType.Double: return typeof(double);
                case FieldType.Date:
                case FieldType.Time:
                case FieldType.DateTime: return typeof(DateTime);
                default: return typeof(string);
            }
        }
    }
}
