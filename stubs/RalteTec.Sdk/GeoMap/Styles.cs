// Stand-in for the GIS SDK's styles.
namespace RalteTec.GeoMap
{
    public class Styles
    {
        public object GetStyleByNo(int pos)
        {
            return default;
        }
        public void Save()
        {
        }
        public bool UpdateStyleByNo(int pos, LegendBoardStyle legendBoardStyle)
        {
            return default;
        }
    }
}
