// Stand-in for the GIS SDK's simple theme3d.
namespace RalteTec.GeoMap
{
    public class SimpleTheme3D : RalteTec.Scene3D.Theme3D
    {
        public ThemeInfo GetInfo()
        {
            return default;
        }
        public void SetInfo(ThemeInfo tInfo)
        {
        }
    }
}
