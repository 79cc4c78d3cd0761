// Stand-in for the GIS SDK's ttfsymbol item: a TrueType glyph (font, character, anchor and size in symbol units).
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class TTFSymbolItem : SymbolItem
    {
        public TTFSymbolItem()
        {
            Type = SymbolItemType.enumSITTF;
        }
        public void Dispose()
        {
        }
        public void Set(SDot pos, string fontName, int charCode, short fh, short fw)
        {
            Set(pos, (object)fontName, (object)charCode, fh, fw);
        }
        public void Set(SDot pos, object fontName, object charCode, short fh, short fw)
        {
            AnchorPoint = Copy(pos);
            FontName = fontName;
            CharCode = charCode;
            FontHei = fh;
            FontWid = fw;
        }
        public SDot AnchorPoint { get; set; } = new SDot();
        public object CharCode { get; set; }
        public double FontHei { get; set; }
        public object FontName { get; set; }
        public double FontWid { get; set; }
    }
}
