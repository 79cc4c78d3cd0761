// Stand-in for the GIS SDK's ann symbol item.
namespace RalteTec.GeoMap
{
    public class AnnSymbolItem : SymbolItem
    {
        public void Set(SDot pos, string annStr, object info)
        {
        }
        public object Ann { get; set; }
        public object Info { get; set; }
        public RalteTec.GeoObjects.Geometry.Dot Position { get; set; } = new RalteTec.GeoObjects.Geometry.Dot();
    }
}
