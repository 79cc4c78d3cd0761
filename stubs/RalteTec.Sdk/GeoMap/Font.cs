// Stand-in for the GIS SDK's font.
namespace RalteTec.GeoMap
{
    public class Font
    {
        public void Dispose()
        {
        }
        public string EnName { get; set; }
        public int FontNo { get; set; }
        public string Name { get; set; }
        public RalteTec.GeoObjects.Geometry.Dots[] GetGlyph(string arg1, int arg2)
        {
            return default;
        }
    }
}
