// Stand-in for the GIS SDK's themes.
namespace RalteTec.GeoMap
{
    public class Themes
    {
        public string Export()
        {
            return default;
        }
        public Theme GetTheme(int i)
        {
            return default;
        }
        public int Count { get; set; }
    }
}
