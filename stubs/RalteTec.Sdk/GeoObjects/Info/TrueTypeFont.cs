// Stand-in for the GIS SDK's true type font.
namespace RalteTec.GeoObjects.Info
{
    public class TrueTypeFont : RalteTec.GeoMap.Font
    {
        /// <summary>The names of the fonts installed on the machine.</summary>
        public static string[] GetFontNames()
        {
            using (var fonts = new System.Drawing.Text.InstalledFontCollection())
                return System.Array.ConvertAll(fonts.Families, f => f.Name);
        }
        public void SetEnFontName(string fontname)
        {
            EnName = fontname;
        }
        public void SetFontName(string fontname)
        {
            Name = fontname;
        }
    }
}
