// Stand-in for the GIS SDK's ttfsymbol item.
namespace RalteTec.GeoMap
{
    public class TTFSymbolItem : SymbolItem
    {
        public void Dispose()
        {
        }
        public void Set(SDot pos, string fontName, int charCode, short fh, short fw)
        {
        }
        public RalteTec.GeoObjects.Geometry.Dot AnchorPoint { get; set; } = new RalteTec.GeoObjects.Geometry.Dot();
        public object CharCode { get; set; }
        public SymbolItemColorUseMode ColorUseMode { get; set; }
        public double FontHei { get; set; }
        public object FontName { get; set; }
        public double FontWid { get; set; }
        public int IntrinsicClr { get; set; }
        public double IntrinsicPenWid { get; set; }
        public SymbolItemPenWidthUseMode PenWidthUseMode { get; set; }
        public void Set(SDot pos, object fontName, object charCode, short fh, short fw)
        {
        }
    }
}
