// Stand-in for the GIS SDK's 3D simple theme: every feature of the 3D layer shown in one style.
namespace RalteTec.GeoMap
{
    public class SimpleTheme3D : RalteTec.Scene3D.Theme3D
    {
        private ThemeInfo info = new ThemeInfo();

        public SimpleTheme3D()
        {
            Type = Theme3DType.t3dtMultizoning;
        }

        public ThemeInfo GetInfo()
        {
            return info;
        }
        public void SetInfo(ThemeInfo tInfo)
        {
            if (tInfo != null)
                info = tInfo;
        }
    }
}
