// Stand-in for the GIS SDK's unique theme.
namespace RalteTec.GeoMap
{
    public class UniqueTheme : Theme
    {
        public ThemeInfo GetDefaultInfo()
        {
            return default;
        }
        public ThemeInfo GetItem(int index)
        {
            return default;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
        }
        public void SetItem(int index, UniqueThemeInfo uniqueThemeInfo)
        {
        }
        public int Count { get; set; }
    }
}
