// Stand-in for the GIS SDK's themes of a map layer: the themes kept in order, exported as XML (name, kind, shown).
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
            return new XElement("Themes", themes.Select(t => new XElement("Theme", new XAttribute("name", t.Name ?? ""),
                new XAttribute("type", t.Type ?? ""), new XAttribute("visible", t.Visible)))).ToString();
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
