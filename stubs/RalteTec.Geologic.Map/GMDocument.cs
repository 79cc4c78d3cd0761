// Stand-in for the GIS SDK's geologic-mapping document (.gmw): its groups and layers, saved to and read from an XML file.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.Geologic.Map
{
    public class GMDocument
    {
        private GMGroups groups = new GMGroups();

        /// <summary>The file the document was last opened from or saved to; empty for a new document.</summary>
        public string FilePath { get; private set; } = "";

        /// <summary>The URL of the geodatabase the document's data lives in.</summary>
        public string GDBURL { get; set; } = "";

        public GMGroups GetMapGroups()
        {
            return groups;
        }

        /// <summary>The data file (.hdf) kept beside a document file.</summary>
        public string GetHDFURL(string gmwFilePath)
        {
            return string.IsNullOrEmpty(gmwFilePath) ? "" : Path.ChangeExtension(gmwFilePath, ".hdf");
        }

        /// <summary>Starts an empty document of the name (one empty group per kind).</summary>
        public void New(string name)
        {
            groups = new GMGroups { m_name = name ?? "" };
            FilePath = "";
            GDBURL = "";
        }

        public void Close()
        {
            New("");
        }

        public bool Save(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GMDocument");
            root.SetAttribute("name", groups.m_name);
            root.SetAttribute("gdb", GDBURL ?? "");
            doc.AppendChild(root);
            for (int i = 0; i < groups.GroupCount; i++)
                root.AppendChild(WriteGroup(doc, groups.GetGroup(i)));
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(path));
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                doc.Save(path);
            }
            catch (Exception)
            {
                return false;
            }
            // The project's database is written to its data file with it (closing a database writes it).
            RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(GDBURL);
            if (db != null)
                db.Close();
            FilePath = path;
            return true;
        }

        public bool Open(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            var doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.Load(path);
            }
            catch (Exception)
            {
                return false;
            }
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "GMDocument")
                return false;
            var read = new GMGroups { m_name = root.GetAttribute("name") };
            read.Clear();
            foreach (XmlElement e in root.SelectNodes("Group"))
            {
                GMGroup group = read.AppendGroup((GMObjType)Int(e, "type"), e.GetAttribute("name"));
                ReadGroup(e, group);
            }
            groups = read;
            GDBURL = root.GetAttribute("gdb");
            FilePath = path;
            return true;
        }

        private static XmlElement WriteGroup(XmlDocument doc, GMGroup group)
        {
            XmlElement e = doc.CreateElement("Group");
            e.SetAttribute("type", ((int)group.RootType).ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("name", group.m_name);
            e.SetAttribute("scale", string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", group.scale.X, group.scale.Y, group.scale.Z));
            for (int i = 0; i < group.GetSimpleLayerCount(); i++)
                e.AppendChild(WriteSimple(doc, group.GetSimpleLayer(i)));
            for (int i = 0; i < group.GetComplexLayerCount(); i++)
            {
                GMComplexLayer complex = group.GetComplexLayer(i);
                XmlElement c = doc.CreateElement("Complex");
                WriteCommon(c, complex);
                for (int j = 0; j < complex.GetCount(); j++)
                    c.AppendChild(WriteSimple(doc, complex.GetLayer(j)));
                e.AppendChild(c);
            }
            for (int i = 0; i < group.GetGroupLayerCount(); i++)
                e.AppendChild(WriteGroup(doc, group.GetGroup(i)));
            return e;
        }

        private static XmlElement WriteSimple(XmlDocument doc, GMSimpleLayer layer)
        {
            XmlElement e = doc.CreateElement("Simple");
            WriteCommon(e, layer);
            e.SetAttribute("dim", layer.m_dim.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("view", layer.m_viewType.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("dataType", ((int)layer.m_dataType).ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("state", ((int)layer.m_layerState).ToString(CultureInfo.InvariantCulture));
            return e;
        }

        private static void WriteCommon(XmlElement e, GMLayer layer)
        {
            e.SetAttribute("name", layer.m_name ?? "");
            e.SetAttribute("url", layer.m_layerURL ?? "");
            e.SetAttribute("geoObjID", layer.m_geoObjID.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("geoType", layer.m_geoType.ToString(CultureInfo.InvariantCulture));
        }

        private static void ReadGroup(XmlElement e, GMGroup group)
        {
            string[] s = e.GetAttribute("scale").Split(' ');
            double x, y, z;
            if (s.Length == 3 && double.TryParse(s[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                && double.TryParse(s[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
            {
                group.scale.X = x;
                group.scale.Y = y;
                group.scale.Z = z;
            }
            foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>())
            {
                if (c.Name == "Simple")
                    ReadSimple(c, group.AppendSimpleLayer(c.GetAttribute("name"), (short)Int(c, "dim"), Int(c, "geoType")));
                else if (c.Name == "Complex")
                {
                    GMComplexLayer complex = group.AppendComplexLayer(c.GetAttribute("name"), Int(c, "geoType"));
                    ReadCommon(c, complex);
                    foreach (XmlElement s2 in c.SelectNodes("Simple"))
                        ReadSimple(s2, complex.AppendLayer(s2.GetAttribute("name"), (short)Int(s2, "dim"), Int(s2, "geoType")));
                }
                else if (c.Name == "Group")
                    ReadGroup(c, group.AppendGroup((GMObjType)Int(c, "type"), c.GetAttribute("name")));
            }
        }

        private static void ReadSimple(XmlElement e, GMSimpleLayer layer)
        {
            ReadCommon(e, layer);
            layer.m_viewType = (short)Int(e, "view");
            layer.m_dataType = (GeomType)Int(e, "dataType");
            layer.m_layerState = (LayerState)Int(e, "state");
        }

        private static void ReadCommon(XmlElement e, GMLayer layer)
        {
            layer.m_layerURL = e.GetAttribute("url");
            layer.m_geoObjID = Int(e, "geoObjID");
        }

        private static int Int(XmlElement e, string name)
        {
            int v;
            return int.TryParse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }
    }

}
