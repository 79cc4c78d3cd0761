// Stand-in for the GIS SDK's symbol item.
namespace RalteTec.GeoMap
{
    public class SymbolItem
    {
        public SymbolItemColorUseMode ColorUseMode { get; set; }
        public int IntrinsicClr { get; set; }
        public double IntrinsicPenWid { get; set; }
        public SymbolItemPenWidthUseMode PenWidthUseMode { get; set; }
        public SymbolItemType Type { get; set; }
    }
}
