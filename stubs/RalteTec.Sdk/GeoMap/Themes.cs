// Stand-in for the GIS SDK's themes of a map layer: the themes kept in order, exported as XML (each theme whole) and imported back.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RalteTec.GeoMap
{
    public class Themes
    {
        private readonly List<Theme> themes = new List<Theme>();

        public int Append(Theme theme)
        {
            themes.Add(theme);
            return themes.Count - 1;
        }

        public string Export()
        {
            return new XElement("Themes", themes.Select(t => ThemeXml.Write("Theme", t))).ToString();
        }

        /// <summary>Appends the themes of an exported text; the number appended.</summary>
        public int Import(string xml)
        {
            int count = 0;
            foreach (XElement element in XElement.Parse(xml).Elements("Theme"))
            {
                var theme = ThemeXml.Read(element) as Theme;
                if (theme != null)
                {
                    themes.Add(theme);
                    count++;
                }
            }
            return count;
        }

        public Theme GetTheme(int i)
        {
            return i >= 0 && i < themes.Count ? themes[i] : null;
        }

        public int Count
        {
            get { return themes.Count; }
        }
    }
}
