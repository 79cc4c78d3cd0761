// Stand-in for the GIS SDK's poly lin symbol item: a polyline of the symbol in symbol units (0..10000 a side).
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class PolyLinSymbolItem : SymbolItem
    {
        private SDot[] dots = new SDot[0];

        public PolyLinSymbolItem()
        {
            Type = SymbolItemType.enumSILinear;
        }
        public SDot[] GetDots()
        {
            return System.Array.ConvertAll(dots, Copy);
        }
        /// <summary>Sets the points (the part counts are kept as one line).</summary>
        public void Set(SDot[] dots, int[] pts)
        {
            this.dots = dots == null ? new SDot[0] : System.Array.ConvertAll(dots, Copy);
        }
        public override SymbolItem Clone()
        {
            var copy = (PolyLinSymbolItem)base.Clone();
            copy.dots = GetDots();
            return copy;
        }
    }
}
