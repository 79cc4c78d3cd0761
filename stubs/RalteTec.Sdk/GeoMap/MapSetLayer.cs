// Stand-in for the GIS SDK's map-set layer (a group of the sheets of a map set).
namespace RalteTec.GeoMap
{
    public class MapSetLayer : GroupLayer
    {
        private MapSetDspInfo dispInfo;

        public MapSetDspInfo GetDispInfo()
        {
            return dispInfo;
        }

        public void SetDispInfo(MapSetDspInfo info)
        {
            dispInfo = info;
        }
    }
}
