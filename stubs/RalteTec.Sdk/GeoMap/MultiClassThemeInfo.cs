// Stand-in for the GIS SDK's multi class theme info.
namespace RalteTec.GeoMap
{
    public class MultiClassThemeInfo : ThemeInfo
    {
        public string Caption { get; set; }
        public ClassItemValue[] Values { get; set; }
    }
}
