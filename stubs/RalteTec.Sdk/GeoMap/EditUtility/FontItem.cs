// Stand-in for the GIS SDK's font item.
namespace RalteTec.GeoMap.EditUtility
{
    public class FontItem
    {
        public int FontNo { get; set; }
    }
}
