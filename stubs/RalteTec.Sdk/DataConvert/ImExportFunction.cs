// Stand-in for the maker's data conversion plug-in function (looked up by its type name): imports files into a
// geodatabase and exports classes to files. The maker's formats are not rebuilt; each kind is written and read in one
// plain text form, named by the kind's extension (point .wt, line .wl, region .wp and table .wb files; .sfcls, .acls,
// .ocls for classes of a geodatabase; .csv tables; .txt text):
//   the first line names the columns, separated by commas (or tabs in a table made elsewhere); an attribute column is
//   "name:FieldType" (a bare name is a text field); a feature class leads with "WKT:<geometry kind>", each feature's
//   geometry in well-known text with heights (TIN for a triangulated surface, GEOMETRYCOLLECTION for several surfaces
//   or bodies); an annotation class leads with "WKT:Annotation" and "Text", the anchor point and the annotation's text;
//   a value holding a comma or a quote is quoted ("" for a quote). A class with a spatial reference has a line before
//   them: "SRS:" and the reference's values, "SRSName=…,Type=…" (a file without it reads as a class without one).
// A raster dataset is written as an ASCII grid (.ras, every band) or a picture (.tif); pictures are read into a raster
// dataset of their red, green and blue bands, ASCII grids (.ras, .txt, .grd, .asc) of their bands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PluginEngine;

namespace RalteTec.DataConvert
{
    public class ImExportFunction : IFunction
    {
        private const string GeometryColumn = "WKT", TextColumn = "Text", ReferenceLine = "SRS:";
        private static readonly string[] Pictures = { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff" };
        private static readonly string[] Grids = { ".ras", ".txt", ".grd", ".asc" };
        // The field types by value, as the header writes them (each is a name of the type that reads back).
        private static readonly string[] FieldTypes = { "Unknown", "Boolean", "Byte", "Short", "Int", "Long", "Float", "Double", "Char", "String",
            "WChar", "Text", "Date", "Time", "DateTime", "GUID", "AutoID", "IDRef", "Color" };
        private static readonly string[] Tables = { ".wt", ".wl", ".wp", ".wb", ".sfcls", ".acls", ".ocls", ".csv", ".txt" };

        /// <summary>
        /// Runs a command: DataImport "filter" "targetUrl" "isRaster", TableImport "targetUrl" or
        /// DataExport "url@format?url@format..."; returns true when something was imported or exported.
        /// </summary>
        public object Invoke(object obj, object arg)
        {
            string command = arg as string;
            if (string.IsNullOrEmpty(command))
                return false;
            List<string> parts = Quoted(command);
            if (command.StartsWith("DataImport", StringComparison.Ordinal) && parts.Count >= 3)
                return Import(parts[0], parts[1], string.Compare(parts[2], "True", true) == 0, false);
            if (command.StartsWith("TableImport", StringComparison.Ordinal) && parts.Count >= 1)
                return Import("Text (*.txt;*.csv)|*.txt;*.csv", parts[0], false, true);
            if (command.StartsWith("DataExport", StringComparison.Ordinal) && parts.Count >= 1)
                return Export(parts[0]);
            return false;
        }

        private static List<string> Quoted(string command)
        {
            var parts = new List<string>();
            int start = command.IndexOf('"');
            while (start >= 0)
            {
                int end = command.IndexOf('"', start + 1);
                if (end < 0)
                    break;
                parts.Add(command.Substring(start + 1, end - start - 1));
                start = command.IndexOf('"', end + 1);
            }
            return parts;
        }

        /// <summary>The database and dataset a target URL names (db URL, optionally /ds/name, then kind/*).</summary>
        private static DataBase Target(string url, out int dsID)
        {
            dsID = 0;
            DataBase db = DataBase.OpenByURL(url);
            if (db == null)
                return null;
            string[] parts = url.Substring(7).Split('/');
            int ds = Array.IndexOf(parts, "ds");
            if (ds >= 0 && ds + 1 < parts.Length)
                dsID = db.XClsIsExist(XClsType.FeatureDataSet, parts[ds + 1]);
            return db;
        }

        /// <summary>The filter with each bare extension ("sfcls") made a file pattern ("*.sfcls").</summary>
        private static string Patterns(string filter)
        {
            string[] parts = filter.Split('|');
            for (int i = 1; i < parts.Length; i += 2)
                parts[i] = string.Join(";", parts[i].Split(';').Select(p => p.Contains("*") || p.Contains(".") ? p : "*." + p).ToArray());
            return string.Join("|", parts);
        }

        private static bool Import(string filter, string url, bool raster, bool table)
        {
            int dsID;
            DataBase db = Target(url, out dsID);
            if (db == null)
                return false;
            using (var dlg = new OpenFileDialog { Filter = Patterns(filter), Multiselect = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                bool any = false;
                var unread = new List<string>();
                foreach (string file in dlg.FileNames)
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    bool read;
                    if (Pictures.Contains(ext) || (raster && Grids.Contains(ext)))
                        read = ImportRaster(db, name, file, ext);
                    else
                        read = !raster && (table || Tables.Contains(ext)) && ImportTable(db, dsID, name, file);
                    any |= read;
                    if (!read)
                        unread.Add(Path.GetFileName(file));
                }
                if (unread.Count > 0)
                    MessageBox.Show("These files were not imported (not in a form this import reads):\n" + string.Join("\n", unread.ToArray()), "Import");
                return any;
            }
        }

        /// <summary>A name for a new class: the file's name, or that name with a number when the database has it.</summary>
        private static string FreeName(DataBase db, XClsType type, string name)
        {
            string free = name;
            for (int i = 1; db.XClsIsExist(type, free) > 0; i++)
                free = name + "_" + i;
            return free;
        }

        /// <summary>Reads a picture's pixels (red, green and blue bands, one cell a pixel) or an ASCII grid into a new raster dataset.</summary>
        private static bool ImportRaster(DataBase db, string name, string file, string ext)
        {
            double[][,] bands;
            RalteTec.GeoObjects.Geometry.Rect range;
            if (Pictures.Contains(ext))
            {
                try
                {
                    using (var picture = new Bitmap(file))
                    {
                        int w = picture.Width, h = picture.Height;
                        bands = new[] { new double[h, w], new double[h, w], new double[h, w] };
                        for (int r = 0; r < h; r++)
                            for (int c = 0; c < w; c++)
                            {
                                Color pixel = picture.GetPixel(c, r);
                                bands[0][r, c] = pixel.R;
                                bands[1][r, c] = pixel.G;
                                bands[2][r, c] = pixel.B;
                            }
                        range = new RalteTec.GeoObjects.Geometry.Rect(0, 0, w, h);
                    }
                }
                catch (ArgumentException)
                {
                    return false;
                }
            }
            else if (!AsciiGrid.Read(file, out bands, out range))
                return false;
            var ras = new RasterDataSet(db);
            if (ras.Create(FreeName(db, XClsType.RasterDataset, name), 0, 0) <= 0)
                return false;
            ras.SetGrid(bands, range);
            ras.Close();
            return true;
        }

        /// <summary>Reads a text table: an object class of its rows, or a feature or annotation class when it leads with geometry.</summary>
        internal static bool ImportTable(DataBase db, int dsID, string name, string file)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(file);
            }
            catch (IOException)
            {
                return false;
            }
            SRefData sref = lines.Length > 0 && lines[0].StartsWith(ReferenceLine) ? Reference(lines[0].Substring(ReferenceLine.Length)) : null;
            if (sref != null)
                lines = lines.Skip(1).ToArray();
            if (lines.Length == 0)
                return false;
            char sep = lines[0].Contains('\t') ? '\t' : ',';
            List<string> header = Cells(lines[0], sep);
            string[] lead = header[0].Split(':');
            GeomType kind = GeomType.Unknown;
            int first = 0;
            if (lead.Length == 2 && lead[0].Trim() == GeometryColumn)
            {
                Enum.TryParse(lead[1].Trim(), out kind);
                first = kind == GeomType.Annotation ? 2 : 1;
            }
            var fields = new Fields();
            var names = new List<string>();
            for (int i = first; i < header.Count; i++)
            {
                string[] cell = header[i].Split(':');
                FieldType type = FieldType.CharString;
                if (cell.Length != 2 || !Enum.TryParse(cell[1].Trim(), out type))
                    type = FieldType.CharString;
                names.Add(cell[0].Trim());
                fields.AppendField(new Field { FieldName = names[names.Count - 1], FieldType = type, MskLength = type == FieldType.CharString ? 255 : 0 });
            }
            IVectorCls cls;
            if (first == 0)
            {
                var ocls = new ObjectCls(db);
                cls = ocls.Create(FreeName(db, XClsType.ObjectCls, name), dsID, 0, fields) > 0 ? ocls : null;
            }
            else if (kind == GeomType.Annotation)
            {
                var acls = new AnnotationCls(db);
                cls = acls.Create(FreeName(db, XClsType.AnnotationCls, name), AnnType.TextAnno, dsID, 0, fields) > 0 ? acls : null;
            }
            else
            {
                var sfcls = new SFeatureCls(db);
                cls = sfcls.Create(FreeName(db, XClsType.SFeatureCls, name), kind, dsID, 0, fields) > 0 ? sfcls : null;
            }
            if (cls == null)
                return false;
            if (sref != null)
                cls.SrID = db.SpatialRefMng.AppendEx(sref);
            Fields created = cls.Fields;
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                List<string> values = Cells(line, sep);
                var att = new Record(created);
                for (int i = 0; i < names.Count && i + first < values.Count; i++)
                    att.SetFldFromStr(names[i], values[i + first].Trim());
                IGeometry geometry = null;
                if (first > 0 && values.Count > 0)
                {
                    geometry = Wkt.Read(values[0], kind);
                    if (kind == GeomType.Annotation && geometry is Dot)
                        geometry = new TextAnno { AnchorDot = (Dot)geometry, Text = values.Count > 1 ? values[1] : "" };
                }
                cls.Append(geometry, att, null);
            }
            cls.Close();
            return true;
        }

        /// <summary>A spatial reference from its values as the reference line gives them ("Name=value" cells).</summary>
        private static SRefData Reference(string line)
        {
            var sref = new SRefData();
            foreach (string cell in Cells(line, ','))
            {
                int eq = cell.IndexOf('=');
                System.Reflection.PropertyInfo p = eq > 0 ? typeof(SRefData).GetProperty(cell.Substring(0, eq)) : null;
                string value = eq > 0 ? cell.Substring(eq + 1) : "";
                if (p != null && p.CanWrite && value.Length > 0)
                    p.SetValue(sref, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, value) : p.PropertyType == typeof(object) ? double.Parse(value, CultureInfo.InvariantCulture)
                        : Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
            }
            return sref;
        }

        /// <summary>The cells of a line: split at the separator outside quotes; a quoted cell has its quotes taken off.</summary>
        private static List<string> Cells(string line, char sep)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted && ch == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    cell.Append('"');
                    i++;
                }
                else if (ch == '"')
                    quoted = !quoted;
                else if (ch == sep && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                    cell.Append(ch);
            }
            cells.Add(cell.ToString());
            return cells;
        }

        private static string Cell(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        /// <summary>The file extension of the class in the kind asked for; null where the kind holds no such class.</summary>
        private static string Extension(IBasCls cls, string kind)
        {
            if (kind == "file")
            {
                if (cls is ObjectCls)
                    return "wb";
                if (cls is AnnotationCls)
                    return "wt";
                GeomType type = ((SFeatureCls)cls).GeomType;
                return type == GeomType.Point ? "wt" : type == GeomType.Line || type == GeomType.LineZ ? "wl" : type == GeomType.Region ? "wp" : null;
            }
            if (cls is RasterDataSet)
                return kind == "ras" ? "ras" : kind == "tif" ? "tif" : null;
            return kind == "rcat" ? null : kind;
        }

        /// <summary>
        /// Writes each class (its geometry and attributes) in the plain form of the kind after its "@": one class to the file
        /// the user names, several into the folder of that file, each named after its class.
        /// </summary>
        private static bool Export(string urls)
        {
            var items = new List<KeyValuePair<IBasCls, string>>();
            var unwritten = new List<string>();
            foreach (string item in urls.Split('?'))
            {
                int at = item.LastIndexOf('@');
                string url = at >= 0 ? item.Substring(0, at) : item;
                string kind = at >= 0 ? item.Substring(at + 1) : "txt";
                IBasCls cls = Open(url);
                string ext = cls != null ? Extension(cls, kind) : null;
                if (ext != null)
                    items.Add(new KeyValuePair<IBasCls, string>(cls, ext));
                else
                    unwritten.Add(url.Substring(url.LastIndexOf('/') + 1));
            }
            bool any = false;
            if (items.Count > 0)
            {
                string first = items[0].Key.ClsName + "." + items[0].Value;
                using (var dlg = new SaveFileDialog { FileName = first, Filter = items.Count == 1 ? "*." + items[0].Value + "|*." + items[0].Value : "*.*|*.*" })
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string folder = Path.GetDirectoryName(dlg.FileName);
                        foreach (var item in items)
                        {
                            string path = items.Count == 1 ? dlg.FileName : Path.Combine(folder, item.Key.ClsName + "." + item.Value);
                            if (Write(item.Key, item.Value, path))
                                any = true;
                            else
                                unwritten.Add(item.Key.ClsName);
                        }
                    }
                }
            }
            foreach (var item in items)
                item.Key.Close();
            if (unwritten.Count > 0)
                MessageBox.Show("These data were not exported (the kind chosen does not hold them):\n" + string.Join("\n", unwritten.ToArray()), "Export");
            return any;
        }

        private static IBasCls Open(string url)
        {
            foreach (IVectorCls cls in new IVectorCls[] { new SFeatureCls(), new AnnotationCls(), new ObjectCls() })
            {
                if (cls.Open(url))
                    return cls;
            }
            var ras = new RasterDataSet();
            return ras.Open(url) ? ras : null;
        }

        private static bool Write(IBasCls cls, string ext, string path)
        {
            try
            {
                if (cls is RasterDataSet)
                    return ext == "ras" ? AsciiGrid.Write(path, ((RasterDataSet)cls).Bands, ((RasterDataSet)cls).GetMapRange()) : WritePicture((RasterDataSet)cls, path);
                File.WriteAllLines(path, Lines((IVectorCls)cls).ToArray());
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is System.Runtime.InteropServices.ExternalException)
            {
                return false;
            }
        }

        /// <summary>Writes a class to a file in its plain text form (as the export writes it).</summary>
        internal static void WriteTable(IVectorCls cls, string path)
        {
            File.WriteAllLines(path, Lines(cls).ToArray());
        }

        /// <summary>The class as lines of text: the column names, then a line a feature.</summary>
        private static List<string> Lines(IVectorCls cls)
        {
            GeomType kind = cls is AnnotationCls ? GeomType.Annotation : cls is SFeatureCls ? ((SFeatureCls)cls).GeomType : GeomType.Unknown;
            Fields fields = cls.Fields;
            var header = new List<string>();
            if (!(cls is ObjectCls))
                header.Add(GeometryColumn + ":" + Wkt.KindName(kind));
            if (kind == GeomType.Annotation)
                header.Add(TextColumn);
            var names = new List<string>();
            for (int i = 0; i < fields.Count; i++)
            {
                Field field = fields.GetItem(i);
                names.Add(field.FieldName);
                int type = (int)field.FieldType;
                header.Add(Cell(field.FieldName + ":" + (type >= 0 && type < FieldTypes.Length ? FieldTypes[type] : field.FieldType.ToString())));
            }
            var lines = new List<string> { string.Join(",", header.ToArray()) };
            SRefData sref = cls.GDataBase != null ? cls.GDataBase.SpatialRefMng.Get(cls.SrID) : null;
            if (sref != null)
                lines.Insert(0, ReferenceLine + string.Join(",", typeof(SRefData).GetProperties().Where(p => p.CanWrite && p.Name != "SRSID")
                    .Select(p => Cell(p.Name + "=" + Convert.ToString(p.GetValue(sref, null), CultureInfo.InvariantCulture))).ToArray()));
            RecordSet rows = cls.Select((QueryDef)null);
            for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
            {
                Record att = rows.Att;
                var cells = new List<string>();
                if (!(cls is ObjectCls))
                    cells.Add(Cell(Wkt.Write(rows.Geometry)));
                if (kind == GeomType.Annotation)
                    cells.Add(Cell(rows.Geometry is GeoAnno ? ((GeoAnno)rows.Geometry).Text ?? "" : ""));
                cells.AddRange(names.Select(n => Cell(att != null ? att.GetFldToStr(n) : "")));
                lines.Add(string.Join(",", cells.ToArray()));
            }
            return lines;
        }

        /// <summary>Writes the raster as a picture: its first three bands as red, green and blue, or its one band in greys from its lowest to its highest value.</summary>
        private static bool WritePicture(RasterDataSet ras, string path)
        {
            double[][,] bands = ras.Bands;
            if (bands.Length == 0)
                return false;
            int h = bands[0].GetLength(0), w = bands[0].GetLength(1);
            RasterBand stats = ras.GetRasterBand(1);
            double low = stats.MinValue, span = stats.MaxValue > stats.MinValue ? stats.MaxValue - stats.MinValue : 1;
            Func<double, int> grey = v => double.IsNaN(v) ? 0 : (int)Math.Round((v - low) / span * 255);
            Func<double, int> level = v => double.IsNaN(v) ? 0 : Math.Max(0, Math.Min(255, (int)Math.Round(v)));
            using (var picture = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                for (int r = 0; r < h; r++)
                    for (int c = 0; c < w; c++)
                        picture.SetPixel(c, r, bands.Length >= 3 ? Color.FromArgb(level(bands[0][r, c]), level(bands[1][r, c]), level(bands[2][r, c]))
                            : Color.FromArgb(grey(bands[0][r, c]), grey(bands[0][r, c]), grey(bands[0][r, c])));
                picture.Save(path, ImageFormat.Tiff);
            }
            return true;
        }
    }
}
