// Stand-in for the maker's data conversion plug-in function (looked up by its type name): imports files into a
// geodatabase and exports classes to files. Plain formats only: a text table (first line the field names,
// values separated by commas or tabs) becomes or comes from an object class; other files give an empty class
// named after the file (simple feature class, or raster dataset for raster imports).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.PluginEngine;

namespace RalteTec.DataConvert
{
    public class ImExportFunction : IFunction
    {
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

        private static bool Import(string filter, string url, bool raster, bool table)
        {
            int dsID;
            DataBase db = Target(url, out dsID);
            if (db == null)
                return false;
            using (var dlg = new OpenFileDialog { Filter = filter, Multiselect = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                bool any = false;
                foreach (string file in dlg.FileNames)
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    if (raster)
                        any |= new RasterDataSet(db).Create(name, 0, 0) > 0;
                    else if (table || ext == ".txt" || ext == ".csv")
                        any |= ImportTable(db, dsID, name, file);
                    else
                        any |= new SFeatureCls(db).Create(name, ext == ".wl" ? GeomType.Line : ext == ".wp" ? GeomType.Region : GeomType.Point, dsID, 0, null) > 0;
                }
                return any;
            }
        }

        private static bool ImportTable(DataBase db, int dsID, string name, string file)
        {
            string[] lines = File.ReadAllLines(file);
            if (lines.Length == 0)
                return false;
            char sep = lines[0].Contains('\t') ? '\t' : ',';
            string[] names = lines[0].Split(sep);
            var fields = new Fields();
            foreach (string n in names)
                fields.AppendField(new Field { FieldName = n.Trim(), FieldType = FieldType.CharString, MskLength = 255 });
            var cls = new ObjectCls(db);
            if (cls.Create(name, dsID, 0, fields) <= 0)
                return false;
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                string[] values = line.Split(sep);
                var att = new Record(cls.Fields);
                for (int i = 0; i < names.Length && i < values.Length; i++)
                    att.SetValue(names[i].Trim(), values[i].Trim());
                cls.Append(null, att, null);
            }
            cls.Close();
            return true;
        }

        /// <summary>Writes the attributes of each class as a text table (.csv) into a folder the user picks.</summary>
        private static bool Export(string urls)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                bool any = false;
                foreach (string item in urls.Split('?'))
                {
                    string url = item.Contains("@") ? item.Substring(0, item.LastIndexOf('@')) : item;
                    IVectorCls cls = Open(url);
                    if (cls == null)
                        continue;
                    Fields fields = cls.Fields;
                    var lines = new List<string>();
                    var names = new List<string>();
                    for (int i = 0; i < fields.Count; i++)
                        names.Add(fields.GetItem(i).FieldName);
                    lines.Add(string.Join(",", names.ToArray()));
                    RecordSet rows = cls.Select((QueryDef)null);
                    for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
                    {
                        Record att = rows.Att;
                        lines.Add(string.Join(",", names.Select(n => att != null ? att.GetFldToStr(n) : "").ToArray()));
                    }
                    File.WriteAllLines(Path.Combine(dlg.SelectedPath, cls.ClsName + ".csv"), lines.ToArray());
                    cls.Close();
                    any = true;
                }
                return any;
            }
        }

        private static IVectorCls Open(string url)
        {
            foreach (IVectorCls cls in new IVectorCls[] { new SFeatureCls(), new AnnotationCls(), new ObjectCls() })
            {
                if (cls.Open(url))
                    return cls;
            }
            return null;
        }
    }
}
