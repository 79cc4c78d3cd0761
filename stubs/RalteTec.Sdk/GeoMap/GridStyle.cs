// Stand-in for the GIS SDK's grid style: the settings of a map grid kept as a library style.
namespace RalteTec.GeoMap
{
    public class GridStyle : Style
    {
        private GridInfo info = new GridInfo();

        public GridInfo GetInfo()
        {
            return info;
        }

        public void SetInfo(GridInfo gridInfo)
        {
            info = gridInfo ?? new GridInfo();
        }
    }
}
