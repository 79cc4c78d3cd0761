// Stand-in for the GIS SDK's chart theme: a chart (pie, bar ...) a feature of the values of some fields, each field
// drawn in its own style, the chart's look in a represent info, and the positions where charts were moved to.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class ChartTheme : Theme
    {
        private readonly List<string> fieldExps = new List<string>();
        private readonly List<ThemeInfo> infos = new List<ThemeInfo>();
        private List<ThemePos> positions = new List<ThemePos>();

        public ChartTheme()
        {
            Type = ThemeType.Chart;
            Visible = true;
            RepresentInfo = new ChartThemeRepresentInfo();
        }

        public ChartType ChartType { get; set; }
        public ChartThemeRepresentInfo RepresentInfo { get; set; }

        /// <summary>Adds a field whose value is a part of each chart, drawn in the info's style.</summary>
        public int AppendItem(string fieldExp, ThemeInfo info)
        {
            fieldExps.Add(fieldExp);
            infos.Add(info);
            return fieldExps.Count - 1;
        }
        public string GetItemExp(int i)
        {
            return i >= 0 && i < fieldExps.Count ? fieldExps[i] : null;
        }
        public ThemeInfo GetItem(int i)
        {
            return i >= 0 && i < infos.Count ? infos[i] : null;
        }
        public int ItemCount
        {
            get { return fieldExps.Count; }
        }
        /// <summary>The positions charts were moved to (by feature id).</summary>
        public List<ThemePos> GetThemePos()
        {
            return new List<ThemePos>(positions);
        }
        public void SetThemePos(List<ThemePos> destMapPosList)
        {
            positions = new List<ThemePos>(destMapPosList ?? new List<ThemePos>());
        }
    }
}
