// Stand-in for the GIS SDK's spatial reference item: a named reference read from and written to XML.
using System;
using System.Xml.Linq;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.GeoMap
{
    public class SRSItem
    {
        private SRefData sRef;
        private string name;

        public void SetSRS(SRefData data)
        {
            sRef = data != null ? data.Clone() : null;
        }

        public SRefData GetSRS()
        {
            return sRef != null ? sRef.Clone() : null;
        }

        public void SetName(string itemName)
        {
            name = itemName;
        }

        public string ToXML()
        {
            if (sRef == null)
                return "";
            return new XElement("SRS",
                new XAttribute("Name", name ?? sRef.SRSName ?? ""),
                new XElement("SRSName", sRef.SRSName ?? ""),
                new XElement("Type", sRef.Type),
                new XElement("Unit", sRef.Unit),
                new XElement("AngUnit", sRef.AngUnit),
                new XElement("Rate", sRef.Rate),
                new XElement("ProjType", sRef.ProjType),
                new XElement("Spheroid", sRef.Spheroid),
                new XElement("Zone", sRef.Zone),
                new XElement("ZoneType", sRef.ZoneType),
                new XElement("ProjName", sRef.ProjName ?? ""),
                new XElement("Abbreviation", sRef.Abbreviation ?? "")).ToString();
        }

        /// <summary>Reads a reference written by ToXML; false when the text is not such XML.</summary>
        public bool FromXML(string xml)
        {
            try
            {
                XElement root = XElement.Parse(xml);
                if (root.Name != "SRS")
                    return false;
                var data = new SRefData
                {
                    SRSName = (string)root.Element("SRSName"),
                    Type = (SRefType)Enum.Parse(typeof(SRefType), (string)root.Element("Type")),
                    Unit = (SRefLenUnit)Enum.Parse(typeof(SRefLenUnit), (string)root.Element("Unit")),
                    AngUnit = (SRefLenUnit)Enum.Parse(typeof(SRefLenUnit), (string)root.Element("AngUnit")),
                    Rate = (double)root.Element("Rate"),
                    ProjType = (SRefPrjType)Enum.Parse(typeof(SRefPrjType), (string)root.Element("ProjType")),
                    Spheroid = (SRefEPType)Enum.Parse(typeof(SRefEPType), (string)root.Element("Spheroid")),
                    Zone = (int)root.Element("Zone"),
                    ZoneType = (SRefZoneType)Enum.Parse(typeof(SRefZoneType), (string)root.Element("ZoneType")),
                    ProjName = (string)root.Element("ProjName"),
                    Abbreviation = (string)root.Element("Abbreviation")
                };
                sRef = data;
                name = (string)root.Attribute("Name");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
