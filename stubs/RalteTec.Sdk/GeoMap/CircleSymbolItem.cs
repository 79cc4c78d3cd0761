// Stand-in for the GIS SDK's circle symbol item: a circle (filled or hollow) in symbol units.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class CircleSymbolItem : SymbolItem
    {
        public CircleSymbolItem()
        {
            Type = SymbolItemType.enumSICirle;
        }
        public void Set(SDot cen, int rad)
        {
            Center = Copy(cen);
            Radius = rad;
        }
        public SDot Center { get; set; } = new SDot();
        public bool IsFill { get; set; }
        public double Radius { get; set; }
    }
}
