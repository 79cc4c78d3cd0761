// Stand-in for the GIS SDK's border of a map frame.
namespace RalteTec.GeoMap
{
    public class FrameBorder
    {
        public bool IsVisible { get; set; }
    }
}
