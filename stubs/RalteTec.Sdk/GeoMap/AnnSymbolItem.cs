// Stand-in for the GIS SDK's ann symbol item: a text of the symbol at a position in symbol units, with its text info.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class AnnSymbolItem : SymbolItem
    {
        public AnnSymbolItem()
        {
            Type = SymbolItemType.enumSIText;
        }
        public void Set(SDot pos, string annStr, object info)
        {
            Position = Copy(pos);
            Ann = annStr;
            Info = info;
        }
        public object Ann { get; set; }
        public object Info { get; set; }
        public SDot Position { get; set; } = new SDot();
    }
}
