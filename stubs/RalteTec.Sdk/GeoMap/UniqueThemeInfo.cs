// Stand-in for the GIS SDK's unique theme info: the field value an item stands for, its caption and style.
namespace RalteTec.GeoMap
{
    public class UniqueThemeInfo : ThemeInfo
    {
        public string Value { get; set; }
        public string Caption { get; set; }
    }
}
