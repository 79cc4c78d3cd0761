// Stand-in for the GIS SDK's circle symbol item.
namespace RalteTec.GeoMap
{
    public class CircleSymbolItem : SymbolItem
    {
        public void Set(SDot cen, int rad)
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot Center { get; set; } = new RalteTec.GeoObjects.Geometry.Dot();
        public bool IsFill { get; set; }
        public double Radius { get; set; }
    }
}
