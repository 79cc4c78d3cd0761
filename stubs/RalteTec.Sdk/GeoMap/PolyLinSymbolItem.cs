// Stand-in for the GIS SDK's poly lin symbol item.
namespace RalteTec.GeoMap
{
    public class PolyLinSymbolItem : SymbolItem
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
