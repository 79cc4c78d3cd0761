// Stand-in for the GIS SDK's 3D unique theme: features whose field has a value of an item are shown with that item's
// style, the others with the default style.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class UniqueTheme3D : RalteTec.Scene3D.Theme3D
    {
        private readonly List<UniqueThemeInfo> items = new List<UniqueThemeInfo>();
        private ThemeInfo defaultInfo = new ThemeInfo();

        public UniqueTheme3D()
        {
            Type = Theme3DType.Unique;
        }

        /// <summary>The field whose values choose the items.</summary>
        public string FieldName { get; set; }

        public int Append(UniqueThemeInfo info)
        {
            items.Add(info);
            return items.Count - 1;
        }
        public ThemeInfo GetDefaultInfo()
        {
            return defaultInfo;
        }
        public ThemeInfo GetItem(int index)
        {
            return index >= 0 && index < items.Count ? items[index] : null;
        }
        public int GetItemCount()
        {
            return items.Count;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
            if (info != null)
                defaultInfo = info;
        }
        public void SetItem(int index, UniqueThemeInfo uniqueThemeInfo)
        {
            if (uniqueThemeInfo != null && index >= 0 && index < items.Count)
                items[index] = uniqueThemeInfo;
        }
    }
}
