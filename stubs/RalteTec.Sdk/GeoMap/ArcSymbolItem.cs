// Stand-in for the GIS SDK's arc symbol item.
namespace RalteTec.GeoMap
{
    public class ArcSymbolItem : SymbolItem
    {
        public void Set(SDot cen, int rad, double bag, double eag)
        {
        }
        public double BeginAngle { get; set; }
        public RalteTec.GeoObjects.Geometry.Dot Center { get; set; } = new RalteTec.GeoObjects.Geometry.Dot();
        public double EndAngle { get; set; }
        public double Radius { get; set; }
    }
}
