// Stand-in for the GIS SDK's polygon symbol item: a filled ring of the symbol in symbol units (0..10000 a side).
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class PolygonSymbolItem : SymbolItem
    {
        private SDot[] dots = new SDot[0];

        public PolygonSymbolItem()
        {
            Type = SymbolItemType.enumSIRegion;
        }
        public SDot[] GetDots()
        {
            return System.Array.ConvertAll(dots, Copy);
        }
        public void Set(SDot[] dots, int[] pts)
        {
            this.dots = dots == null ? new SDot[0] : System.Array.ConvertAll(dots, Copy);
        }
        public override SymbolItem Clone()
        {
            var copy = (PolygonSymbolItem)base.Clone();
            copy.dots = GetDots();
            return copy;
        }
    }
}
