// Stand-in for the GIS SDK's unique theme3d.
namespace RalteTec.GeoMap
{
    public class UniqueTheme3D : RalteTec.Scene3D.Theme3D
    {
        public ThemeInfo GetDefaultInfo()
        {
            return default;
        }
        public ThemeInfo GetItem(int index)
        {
            return default;
        }
        public int GetItemCount()
        {
            return default;
        }
        public void SetDefaultInfo(ThemeInfo info)
        {
        }
        public void SetItem(int index, UniqueThemeInfo uniqueThemeInfo)
        {
        }
    }
}
