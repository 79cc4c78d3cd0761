// Stand-in for the native engine's hole data (CHoleModeling, CBHImport, CGDBBoreHoleData): holes and their layers
// kept in two feature classes of a database (the hole class and its ".Lay" layer class, standard fields below),
// the import of hole tables from a text data source, and the hole model (one prism per layer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class Boreholes
    {
        /// <summary>Fields of the hole class (collar points) and of the layer class (one line per layer).</summary>
        public static readonly string[] HoleFields = { "HoleCode", "X", "Y", "Depth", "Height", "Type", "Avail", "Remark" };
        public static readonly string[] LayerFields = { "HoleCode", "StratCode", "StratLevel", "StratName", "LayDepth", "Zenith", "Azimuth", "StratDes", "PatNO", "BKClr" };

        public static Fields MakeFields(string[] names)
        {
            var f = new Fields();
            foreach (string n in names)
                f.AppendField(new Field { FieldName = n, FieldType = n == "HoleCode" || n.StartsWith("Strat") || n == "Type" || n == "Remark" ? FieldType.String : FieldType.Double, FieldLength = 64 });
            return f;
        }

        public sealed class Hole
        {
            public string Code;
            public double X, Y, Height, Depth;
            public readonly List<Layer> Layers = new List<Layer>();
        }

        public sealed class Layer
        {
            public string Code, Name;
            public double Bottom;
        }

        private static double Num(object v)
        {
            double d;
            return v != null && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>Reads the holes of the hole class and their layers (ordered by depth) of the layer class.</summary>
        public static List<Hole> Read(SFeatureCls holes, SFeatureCls layers)
        {
            var list = new List<Hole>();
            foreach (long id in Features.Ids(holes))
            {
                Record r = holes.GetAtt(id);
                list.Add(new Hole
                {
                    Code = Convert.ToString(r.GetValue("HoleCode")),
                    X = Num(r.GetValue("X")),
                    Y = Num(r.GetValue("Y")),
                    Height = Num(r.GetValue("Height")),
                    Depth = Num(r.GetValue("Depth"))
                });
            }
            if (layers != null)
                foreach (long id in Features.Ids(layers))
                {
                    Record r = layers.GetAtt(id);
                    Hole h = list.FirstOrDefault(x => x.Code == Convert.ToString(r.GetValue("HoleCode")));
                    if (h != null)
                        h.Layers.Add(new Layer { Code = Convert.ToString(r.GetValue("StratCode")), Name = Convert.ToString(r.GetValue("StratName")), Bottom = Num(r.GetValue("LayDepth")) });
                }
            foreach (Hole h in list)
                h.Layers.Sort((a, b) => a.Bottom.CompareTo(b.Bottom));
            return list;
        }

        /// <summary>Fills a native string vector with the strings.</summary>
        public static void Fill(StdStringVector* v, IEnumerable<string> items)
        {
            if (v == null)
                return;
            Module1Strings.Clear(v);
            foreach (string s in items)
            {
                var str = (NativeStdString*)StdVector.Grow(v, 1, sizeof(NativeStdString));
                StdString.Assign(str, s);
            }
        }

        /// <summary>The strings of a native string vector.</summary>
        public static List<string> Strings(StdStringVector* v)
        {
            var list = new List<string>();
            for (int i = 0; v != null && i < StdVector.Count(v, sizeof(NativeStdString)); i++)
                list.Add(StdString.Get((NativeStdString*)StdVector.At(v, i, sizeof(NativeStdString))));
            return list;
        }

        private static class Module1Strings
        {
            public static void Clear(StdStringVector* v)
            {
                for (int i = 0; i < StdVector.Count(v, sizeof(NativeStdString)); i++)
                    StdString.Destroy((NativeStdString*)StdVector.At(v, i, sizeof(NativeStdString)));
                StdVector.Clear(v);
            }
        }

        /// <summary>The hole model: holes inside a region of a hole class, built into a class of prisms.</summary>
        public sealed class Model
        {
            public IntPtr Gdb;
            public double[] Region;
            public string HoleUrl, LayerUrl, Name = "HoleModel";
            public List<string> Selected;
            public double Radius = 10;
            public int Sides = 12;
            public bool Marker;
            public int ResultClassID;
            public List<Hole> Holes = new List<Hole>();

            public void SetStyle(ZKStytle* style)
            {
                if (style == null)
                    return;
                Radius = *(double*)((byte*)style + 48);
                Sides = *(int*)((byte*)style + 40);
            }

            private bool Inside(double x, double y)
            {
                if (Region == null || Region.Length < 6)
                    return true;
                bool inside = false;
                int n = Region.Length / 2;
                for (int i = 0, j = n - 1; i < n; j = i++)
                {
                    double xi = Region[2 * i], yi = Region[2 * i + 1], xj = Region[2 * j], yj = Region[2 * j + 1];
                    if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi)
                        inside = !inside;
                }
                return inside || (Region.Length == 8 && x >= Region[0] && x <= Region[2] && y >= Region[1] && y <= Region[5]);
            }

            /// <summary>Reads the holes in the region; their number.</summary>
            public int Init()
            {
                SFeatureCls holes = Features.Open(HoleUrl);
                if (holes == null)
                    return 0;
                Holes = Read(holes, Features.Open(LayerUrl)).Where(h => Inside(h.X, h.Y)).ToList();
                return Holes.Count;
            }

            /// <summary>Builds one prism per layer of each chosen hole into a new body class Name; the number of prisms.</summary>
            public int Build(ref double progress)
            {
                if (Gdb == IntPtr.Zero || Holes.Count == 0 || Sides < 3 || Radius <= 0)
                    return 0;
                var db = new DataBase(Gdb);
                var cls = new SFeatureCls(db);
                var fields = MakeFields(new[] { "HoleCode", "StratCode", "StratName", "Top", "Bottom" });
                ResultClassID = cls.Create(Name, GeomType.Entity, 0, 0, fields);
                if (ResultClassID <= 0)
                    return 0;
                Catalogue.Register((void*)Gdb, ResultClassID, (int)RalteTec.Geologic.Model.ObjCls.GMObjType.GM_3D_HOLE_ENT, 0, 3);
                int made = 0, done = 0;
                var chosen = Holes.Where(h => Selected == null || Selected.Contains(h.Code)).ToList();
                foreach (Hole h in chosen)
                {
                    double top = 0;
                    foreach (Layer l in h.Layers)
                    {
                        var att = new Record(fields);
                        att.SetValue("HoleCode", h.Code);
                        att.SetValue("StratCode", l.Code);
                        att.SetValue("StratName", l.Name);
                        att.SetValue("Top", h.Height - top);
                        att.SetValue("Bottom", h.Height - l.Bottom);
                        cls.Append(Prism(h.X, h.Y, h.Height - top, h.Height - l.Bottom, Radius, Sides), att, null);
                        top = l.Bottom;
                        made++;
                    }
                    progress = 100.0 * ++done / chosen.Count;
                }
                return made;
            }
        }

        /// <summary>A closed prism of n sides about (x, y) from zTop down to zBottom.</summary>
        public static GeoAnyEntity Prism(double x, double y, double zTop, double zBottom, double r, int n)
        {
            var ring = new GeoAnySurface();
            var d = new Dots3D();
            d.Append(new Dot3D(x, y, zTop));
            for (int i = 0; i < n; i++)
                d.Append(new Dot3D(x + r * Math.Cos(2 * Math.PI * i / n), y + r * Math.Sin(2 * Math.PI * i / n), zTop));
            var t = new List<uint>();
            for (int i = 0; i < n; i++)
                t.AddRange(new[] { 0u, (uint)(1 + i), (uint)(1 + (i + 1) % n) });
            ring.Set(d, t.ToArray(), null, null);
            return Surfaces.Extrude(ring, zTop - zBottom);
        }

        /// <summary>An import of hole tables: a data source of two CSV files (holes and layers) beside each other; a data
        /// source named by a file (an Access or Excel file) reads the CSV files beside that file.</summary>
        public sealed class Import
        {
            public short DsType;
            public string DsPath, User, Password, HoleTable, LayerTable, HoleClass, LayerClass, HoleKey, LayerKey, LayerDepthKey;
            public List<string> SelHoleFields, SelLayerFields;
            public RalteTec.GeoObjects.Info.PntInfo PointInfo;

            /// <summary>Creates the hole point class name and its layer line class name.Lay in the database; the hole class id.</summary>
            public int CreateClasses(IntPtr gdb, string name, int dsID)
            {
                var db = new DataBase(gdb);
                var holes = new SFeatureCls(db);
                int id = holes.Create(name, GeomType.Point, dsID, 0, MakeFields(HoleFields_));
                var layers = new SFeatureCls(db);
                if (id <= 0 || layers.Create(name + ".Lay", GeomType.Line, dsID, 0, MakeFields(LayerFields_)) <= 0)
                    return 0;
                // The hole class is a borehole object of the database, so the workspace can load it.
                Catalogue.Register((void*)gdb, id, (int)RalteTec.Geologic.Model.ObjCls.GMObjType.GM_2D_HOLE_DOT, 0, 2);
                HoleClass = holes.URL;
                LayerClass = layers.URL;
                return id;
            }
            public IntPtr HoleFields, LayerFields;
            public bool UseSelHoleFields, UseSelLayerFields, SwapXY, IsOpen;

            /// <summary>The folder of the tables: the data source itself, or the folder its file lies in.</summary>
            private string Folder
            {
                get { return DsPath != null && File.Exists(DsPath) ? Path.GetDirectoryName(Path.GetFullPath(DsPath)) : DsPath; }
            }

            public IEnumerable<string> Tables()
            {
                return Folder != null && Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.csv").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x) : new string[0];
            }

            private string[][] Rows(string table)
            {
                string file = Folder == null || table == null ? null : Path.Combine(Folder, table + ".csv");
                return file != null && File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Split(',').Select(c => c.Trim()).ToArray()).ToArray() : new string[0][];
            }

            public IEnumerable<string> Columns(bool layers)
            {
                string[][] rows = Rows(layers ? LayerTable : HoleTable);
                return rows.Length > 0 ? rows[0] : new string[0];
            }

            /// <summary>The source column of each standard field (from the field record, 28 bytes a name).</summary>
            private List<string> Mapping(bool layers)
            {
                var p = (byte*)(layers ? LayerFields : HoleFields);
                int n = layers ? LayerFields_.Length : HoleFields_.Length;
                var list = new List<string>();
                for (int i = 0; i < n; i++)
                    list.Add(p == null ? null : StdString.Get((NativeStdString*)(p + 28 * i)));
                if (string.IsNullOrEmpty(list[0]))
                    list[0] = layers ? LayerKey : HoleKey;
                if (layers && string.IsNullOrEmpty(list[4]))
                    list[4] = LayerDepthKey;
                return list;
            }

            private static readonly string[] HoleFields_ = Boreholes.HoleFields, LayerFields_ = Boreholes.LayerFields;

            /// <summary>Whether the code, X, Y (holes) or code and depth (layers) columns are named and in the table.</summary>
            public bool FieldsOk(bool layers)
            {
                List<string> map = Mapping(layers);
                var cols = Columns(layers).ToList();
                int[] need = layers ? new[] { 0, 4 } : new[] { 0, 1, 2 };
                return need.All(i => !string.IsNullOrEmpty(map[i]) && cols.Contains(map[i]));
            }

            public int Open()
            {
                IsOpen = Folder != null && Directory.Exists(Folder);
                return IsOpen ? 1 : 0;
            }

            public void Close() { IsOpen = false; }

            /// <summary>Writes the rows of the hole and layer tables into the hole and layer classes; the number of holes.</summary>
            public int Run()
            {
                SFeatureCls holes = Features.Open(HoleClass), layers = Features.Open(LayerClass);
                if (!IsOpen || holes == null || !FieldsOk(false))
                    return 0;
                int n = Copy(Rows(HoleTable), Mapping(false), HoleFields_, holes, false);
                if (layers != null && FieldsOk(true))
                    Copy(Rows(LayerTable), Mapping(true), LayerFields_, layers, true);
                return n;
            }

            private int Copy(string[][] rows, List<string> map, string[] names, SFeatureCls cls, bool layers)
            {
                if (rows.Length == 0)
                    return 0;
                var header = rows[0].ToList();
                int n = 0;
                foreach (string[] row in rows.Skip(1))
                {
                    var att = new Record(cls.Fields);
                    for (int i = 0; i < names.Length; i++)
                    {
                        int col = map[i] == null ? -1 : header.IndexOf(map[i]);
                        if (col >= 0 && col < row.Length)
                            att.SetValue(names[i], row[col]);
                    }
                    if (SwapXY && !layers)
                    {
                        object x = att.GetValue("X");
                        att.SetValue("X", att.GetValue("Y"));
                        att.SetValue("Y", x);
                    }
                    List<string> sel = layers ? SelLayerFields : SelHoleFields;
                    if ((layers ? UseSelLayerFields : UseSelHoleFields) && sel != null)
                        foreach (string c in sel)
                            if (header.IndexOf(c) >= 0 && header.IndexOf(c) < row.Length && cls.Fields != null && cls.Fields.FindField(c) >= 0)
                                att.SetValue(c, row[header.IndexOf(c)]);
                    IGeometry g = layers ? (IGeometry)new GeoVarLine() : new Dot(Num(att.GetValue("X")), Num(att.GetValue("Y")));
                    cls.Append(g, att, layers ? null : PointInfo);
                    n++;
                }
                return n;
            }
        }

        /// <summary>A hole data table object (CGDBBoreHoleData / CGDBBHLayData): open state and rows by id.</summary>
        public sealed class TableState
        {
            public bool IsOpen;
            public readonly Dictionary<uint, Record> Rows = new Dictionary<uint, Record>();

            public bool Delete(uint id) { return Rows.Remove(id); }
        }

        public static TableState Table(void* p) { return State.Of<TableState>(p); }
    }
}
