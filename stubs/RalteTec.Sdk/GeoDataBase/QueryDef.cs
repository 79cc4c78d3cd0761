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
        /// <summary>Selects the features whose box meets the box of half-size (arg2, arg3) around the point.</summary>
        public void SetNear(RalteTec.GeoObjects.Geometry.Dot dot, double arg2, double arg3)
        {
            SetRect(dot != null ? new RalteTec.GeoObjects.Geometry.Rect(dot.X - arg2, dot.Y - arg3, dot.X + arg2, dot.Y + arg3) : null, SpaQueryMode.Intersect);
        }
        private RalteTec.GeoObjects.Geometry.Rect spatialRect;
        private RalteTec.GeoObjects.Geometry.GeoPolygon spatialPolygon;
        private SpaQueryMode spatialMode;

        /// <summary>Selects the features whose box meets the rectangle (lie inside it, for the containing modes).</summary>
        public void SetRect(RalteTec.GeoObjects.Geometry.Rect rect, SpaQueryMode spaQueryRect)
        {
            spatialRect = rect;
            spatialPolygon = null;
            spatialMode = spaQueryRect;
            WithSpatial = rect != null;
        }
        /// <summary>Selects the features that meet the polygon (lie inside it, for the containing modes).</summary>
        public void SetSpatial(RalteTec.GeoObjects.Geometry.GeoPolygon geoPolygon, SpaQueryMode spaMode)
        {
            spatialPolygon = geoPolygon;
            spatialRect = null;
            spatialMode = spaMode;
            WithSpatial = geoPolygon != null;
        }
        public bool WithSpatial { get; set; }

        private bool Containing
        {
            get
            {
                string name = spatialMode.ToString().ToLowerInvariant();
                return name.Contains("contain") || name.Contains("inside") || name.Contains("within") || name.Contains("in") && !name.Contains("inter");
            }
        }

        /// <summary>Whether a geometry passes the spatial condition (always, when there is none).</summary>
        internal bool Meets(RalteTec.GeoObjects.Geometry.IGeometry geometry)
        {
            if (!WithSpatial)
                return true;
            if (geometry == null)
                return false;
            if (spatialPolygon != null)
                return Containing ? spatialPolygon.Contains(geometry) : spatialPolygon.Intersects(geometry);
            RalteTec.GeoObjects.Geometry.Rect r = geometry.CalRect();
            if (r == null || spatialRect == null)
                return false;
            if (Containing)
                return r.XMin >= spatialRect.XMin && r.XMax <= spatialRect.XMax && r.YMin >= spatialRect.YMin && r.YMax <= spatialRect.YMax;
            return r.XMax >= spatialRect.XMin && r.XMin <= spatialRect.XMax && r.YMax >= spatialRect.YMin && r.YMin <= spatialRect.YMax;
        }

        /// <summary>A filter expression stands for the query that selects by it (null for none).</summary>
        public static implicit operator QueryDef(string filter)
        {
            return filter == null ? null : new QueryDef { Filter = filter };
        }
    }
}
