// Stand-in for the GIS SDK's ras range theme.
namespace RalteTec.GeoMap
{
    public class RasRangeTheme : Theme
    {
        public int GetBandNo()
        {
            return default;
        }
        public object GetItemCount()
        {
            return default;
        }
    }
}
