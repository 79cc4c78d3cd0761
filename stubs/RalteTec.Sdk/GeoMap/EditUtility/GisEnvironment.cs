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
        public void GetDefGeomInfo(RalteTec.GeoObjects.Info.GeomInfo geomInfo, RalteTec.GeoObjects.Att.Record m_DefPntRecord)
        {
        }
        public bool GetDefObjInfo(ref RalteTec.GeoObjects.Info.GeomInfo geominfo, ref RalteTec.GeoObjects.Att.Record attrec)
        {
            return default;
        }
        public bool GetEditParam(ref EditDefParam param)
        {
            return default;
        }
        public bool GetSnapParam(ref SnapDefParam snapDefParam)
        {
            return default;
        }
        public void SetDefObjInfo(RalteTec.GeoObjects.Info.GeomInfo gInfo, RalteTec.GeoObjects.Att.Record record)
        {
        }
        public void SetEditParam(EditDefParam param)
        {
        }
        public void SetSnapParam(SnapDefParam snapDefParam)
        {
        }
    }
}
