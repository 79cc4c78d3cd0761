// Stand-in for the GIS SDK's theme of a map layer.
namespace RalteTec.GeoMap
{
    public class Theme
    {
        public string Name { get; set; }
        public object Type { get; set; }
        public bool Visible { get; set; }
    }
}
