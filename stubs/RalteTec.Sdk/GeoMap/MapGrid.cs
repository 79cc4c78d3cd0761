// Stand-in for the GIS SDK's map grid.
namespace RalteTec.GeoMap
{
    public class MapGrid
    {
        public GridStyle GetStyle()
        {
            return default;
        }
        public bool Make(DataCanvas vlayer)
        {
            return default;
        }
        public void SetProperty(string arg1, int gridXDenNum)
        {
        }
        public void SetRange(RalteTec.GeoObjects.Geometry.Rect rect, byte unit)
        {
        }
        public void SetSrs(RalteTec.GeoObjects.SpatialRef.SRefData srs)
        {
        }
        public void SetStyle(GridStyle initGridStyle)
        {
        }
        public int Scale { get; set; }
    }
}
