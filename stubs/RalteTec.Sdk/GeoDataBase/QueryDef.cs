// Stand-in for the GIS SDK's query definition: an attribute filter (SQL-like expression) and a cursor kind.
namespace RalteTec.GeoDataBase
{
    public class QueryDef
    {
        public QueryDef()
        {
            Filter = "";
        }

        /// <summary>An expression over field names, e.g. "Name = 'a' AND Height > 2"; empty selects all.</summary>
        public string Filter { get; set; }
        public SetCursorType CursorType { get; set; }

        public void Dispose()
        {
        }
        public void SetNear(RalteTec.GeoObjects.Geometry.Dot dot, double arg2, double arg3)
        {
        }
        public void SetRect(RalteTec.GeoObjects.Geometry.Rect rect, SpaQueryMode spaQueryRect)
        {
        }
        public void SetSpatial(RalteTec.GeoObjects.Geometry.GeoPolygon geoPolygon, SpaQueryMode spaMode)
        {
        }
        public bool WithSpatial { get; set; }
    }
}
