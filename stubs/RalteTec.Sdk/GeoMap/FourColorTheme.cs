// Stand-in for the GIS SDK's four colour theme: regions coloured with four colours so that regions that touch differ
// (touching: their ranges meet; each region takes the first colour its coloured neighbours leave free).
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class FourColorTheme : Theme
    {
        private int[] colors = { 2, 3, 4, 5 };
        private Dictionary<long, int> colorIndex = new Dictionary<long, int>();

        public FourColorTheme()
        {
            Type = ThemeType.MultiClassRGB;
            Visible = true;
        }

        /// <summary>The colour number of the four (0-3).</summary>
        public int GetColor(int i)
        {
            return colors[i];
        }
        public void SetColor(int i, int color)
        {
            colors[i] = color;
        }

        /// <summary>Which of the four colours (0-3) the feature has; -1 when it was not coloured.</summary>
        public int GetColorIndex(long id)
        {
            int index;
            return colorIndex.TryGetValue(id, out index) ? index : -1;
        }

        /// <summary>Colours the features of the class; false when it has none.</summary>
        public bool Make(IVectorCls cls)
        {
            var ids = new List<long>();
            var rects = new List<Rect>();
            RecordSet set = cls != null ? cls.Select(new QueryDef()) : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                ids.Add(set.CurrentID);
                rects.Add(set.Geometry != null ? set.Geometry.CalRect() : null);
            }
            colorIndex = new Dictionary<long, int>();
            for (int i = 0; i < ids.Count; i++)
            {
                var used = new bool[4];
                for (int j = 0; j < i; j++)
                {
                    if (Touch(rects[i], rects[j]))
                        used[colorIndex[ids[j]]] = true;
                }
                int free = System.Array.IndexOf(used, false);
                colorIndex[ids[i]] = free < 0 ? i % 4 : free;
            }
            return ids.Count > 0;
        }

        private static bool Touch(Rect a, Rect b)
        {
            return a != null && b != null && a.XMin <= b.XMax && b.XMin <= a.XMax && a.YMin <= b.YMax && b.YMin <= a.YMax;
        }
    }
}
