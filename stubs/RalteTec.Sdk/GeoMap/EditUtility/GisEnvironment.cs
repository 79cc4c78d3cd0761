// Stand-in for the GIS SDK's edit environment settings of a map view, kept as named values and saved to XML.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RalteTec.GeoMap.EditUtility
{
    public class GisEnvironment
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public GisEnvironment()
        {
            values["ShowRuler"] = "False";
            values["ShowScroll"] = "False";
        }

        public void GetViewParam(ref ViewDefParam param)
        {
            param.showRuler = GetBool("ShowRuler");
            param.showScroll = GetBool("ShowScroll");
        }

        public void SetViewParam(ViewDefParam param)
        {
            values["ShowRuler"] = param.showRuler.ToString();
            values["ShowScroll"] = param.showScroll.ToString();
        }

        public bool LoadFromFile(string path)
        {
            if (!File.Exists(path))
                return false;
            foreach (XElement item in XDocument.Load(path).Root.Elements("Param"))
                values[(string)item.Attribute("Name")] = (string)item.Attribute("Value");
            return true;
        }

        public bool SaveToFile(string path)
        {
            var root = new XElement("EditParamConfig");
            foreach (var pair in values)
                root.Add(new XElement("Param", new XAttribute("Name", pair.Key), new XAttribute("Value", pair.Value ?? "")));
            new XDocument(root).Save(path);
            return true;
        }

        private bool GetBool(string name)
        {
            string value;
            bool result;
            return values.TryGetValue(name, out value) && bool.TryParse(value, out result) && result;
        }
        // The edit and snap parameters and the default info and attributes of new objects, by kind of info.
        private EditDefParam editParam = new EditDefParam { CleanRadius = 0.0001, ReduceRate = 1, SmoothRadius = 1, TopoErrorSize = 5 };
        private SnapDefParam snapParam = new SnapDefParam { CaptureRadius = 5 };
        private readonly Dictionary<System.Type, RalteTec.GeoObjects.Info.GeomInfo> defInfos = new Dictionary<System.Type, RalteTec.GeoObjects.Info.GeomInfo>();
        private readonly Dictionary<System.Type, RalteTec.GeoObjects.Att.Record> defRecords = new Dictionary<System.Type, RalteTec.GeoObjects.Att.Record>();

        /// <summary>Fills the given info with the default of its kind (when one was set).</summary>
        public void GetDefGeomInfo(RalteTec.GeoObjects.Info.GeomInfo geomInfo, RalteTec.GeoObjects.Att.Record m_DefPntRecord)
        {
            RalteTec.GeoObjects.Info.GeomInfo def;
            if (geomInfo != null && defInfos.TryGetValue(geomInfo.GetType(), out def))
                CopyProperties(def, geomInfo);
        }

        /// <summary>The default info and attributes for the kind of the given info: until one is set, a new info's plain values
        /// (the record stays); false for no info.</summary>
        public bool GetDefObjInfo(ref RalteTec.GeoObjects.Info.GeomInfo geominfo, ref RalteTec.GeoObjects.Att.Record attrec)
        {
            RalteTec.GeoObjects.Info.GeomInfo def;
            if (geominfo == null)
                return false;
            if (!defInfos.TryGetValue(geominfo.GetType(), out def))
                def = (RalteTec.GeoObjects.Info.GeomInfo)System.Activator.CreateInstance(geominfo.GetType());
            CopyProperties(def, geominfo);
            RalteTec.GeoObjects.Att.Record rec;
            if (defRecords.TryGetValue(geominfo.GetType(), out rec) && rec != null)
                attrec = rec;
            return true;
        }

        public bool GetEditParam(ref EditDefParam param)
        {
            param = Copy(editParam);
            return true;
        }

        public bool GetSnapParam(ref SnapDefParam snapDefParam)
        {
            snapDefParam = Copy(snapParam);
            return true;
        }

        /// <summary>Makes the info (a copy) and attributes the default for new objects of its kind.</summary>
        public void SetDefObjInfo(RalteTec.GeoObjects.Info.GeomInfo gInfo, RalteTec.GeoObjects.Att.Record record)
        {
            if (gInfo == null)
                return;
            RalteTec.GeoObjects.Info.GeomInfo copy = (RalteTec.GeoObjects.Info.GeomInfo)System.Activator.CreateInstance(gInfo.GetType());
            CopyProperties(gInfo, copy);
            defInfos[gInfo.GetType()] = copy;
            defRecords[gInfo.GetType()] = record;
        }

        public void SetEditParam(EditDefParam param)
        {
            if (param != null)
                editParam = Copy(param);
        }

        public void SetSnapParam(SnapDefParam snapDefParam)
        {
            if (snapDefParam != null)
                snapParam = Copy(snapDefParam);
        }

        private static T Copy<T>(T from) where T : new()
        {
            T to = new T();
            CopyProperties(from, to);
            return to;
        }

        private static void CopyProperties(object from, object to)
        {
            foreach (System.Reflection.PropertyInfo p in from.GetType().GetProperties())
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.DeclaringType.IsAssignableFrom(to.GetType()))
                    p.SetValue(to, p.GetValue(from, null), null);
        }
    }
}
