// Stand-in for the GIS SDK's dot density theme.
namespace RalteTec.GeoMap
{
    public class DotDensityTheme : Theme
    {
        public object GetInfo()
        {
            return default;
        }
        public void SetInfo(RalteTec.GeoObjects.Info.PntInfo pntInfo)
        {
        }
        public object Value { get; set; }
    }
}
