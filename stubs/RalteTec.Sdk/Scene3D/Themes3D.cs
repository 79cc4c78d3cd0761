// Stand-in for the GIS SDK's 3D themes of a 3D layer: the themes kept in order, written to XML (each theme whole) and read back.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RalteTec.Scene3D
{
    public class Themes3D
    {
        private readonly List<Theme3D> themes = new List<Theme3D>();

        public int Append(Theme3D theme)
        {
            themes.Add(theme);
            return themes.Count - 1;
        }
        public Theme3D GetTheme(int i)
        {
            return i >= 0 && i < themes.Count ? themes[i] : null;
        }
        public string ToXML()
        {
            return new XElement("Themes3D", themes.Select(t => RalteTec.GeoMap.ThemeXml.Write("Theme3D", t))).ToString();
        }
        /// <summary>Appends the themes of a text written by ToXML; the number appended.</summary>
        public int Import(string xml)
        {
            int count = 0;
            foreach (XElement element in XElement.Parse(xml).Elements("Theme3D"))
            {
                var theme = RalteTec.GeoMap.ThemeXml.Read(element) as Theme3D;
                if (theme != null)
                {
                    themes.Add(theme);
                    count++;
                }
            }
            return count;
        }
        public int Count
        {
            get { return themes.Count; }
        }
    }
}
