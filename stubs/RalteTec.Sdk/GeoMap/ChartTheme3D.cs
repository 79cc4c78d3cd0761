// Stand-in for the GIS SDK's 3D chart theme: a 3D chart (pie, bar) a feature of the values of some fields, each field
// drawn in its own style, the chart's look in a represent info.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class ChartTheme3D : RalteTec.Scene3D.Theme3D
    {
        private readonly List<string> fieldExps = new List<string>();
        private readonly List<ThemeInfo> infos = new List<ThemeInfo>();

        public ChartTheme3D()
        {
            Type = Theme3DType.t3dtDataRepresent;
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
    }
}
