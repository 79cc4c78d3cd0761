// Stand-in for the GIS SDK's true type font.
namespace RalteTec.GeoObjects.Info
{
    public class TrueTypeFont : RalteTec.GeoMap.Font
    {
        public static string[] GetFontNames()
        {
            return default;
        }
        public void SetEnFontName(string fontname)
        {
        }
        public void SetFontName(string fontname)
        {
        }
        public string EnName { get; set; }
        public string Name { get; set; }
    }
}
