// Stand-in for the GIS SDK's polygon symbol item.
namespace RalteTec.GeoMap
{
    public class PolygonSymbolItem : SymbolItem
    {
        public SDot[] GetDots()
        {
            return default;
        }
        public void Set(SDot[] dots, int[] pts)
        {
        }
    }
}
