// Stand-in for the GIS SDK's raster RGB theme: three bands of the raster shown as its red, green and blue.
namespace RalteTec.GeoMap
{
    public class RasRGBTheme : Theme
    {
        public RasRGBTheme()
        {
            Type = ThemeType.ImageRGB;
            Visible = true;
            RedBand = 1;
            GreenBand = 1;
            BlueBand = 1;
        }

        public int RedBand { get; set; }
        public int GreenBand { get; set; }
        public int BlueBand { get; set; }
    }
}
