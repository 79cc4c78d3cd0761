// Stand-in for the GIS SDK's geo polygons.
namespace RalteTec.GeoObjects.Geometry
{
    public class GeoPolygons : IGeometry
    {
        private readonly System.Collections.Generic.List<GeoPolygon> items = new System.Collections.Generic.List<GeoPolygon>();

        public GeoPolygon this[int index]
        {
            get { return items[index]; }
        }

        public void Append(GeoPolygon newpoly)
        {
            items.Add(newpoly);
        }
        /// <summary>The polygons merged (no overlay engine: a polygon lying inside another is taken into it; the others stay parts).</summary>
        public IGeometry Merge()
        {
            GeoPolygons merged = new GeoPolygons();
            for (int i = 0; i < items.Count; i++)
            {
                bool inside = false;
                for (int j = 0; j < items.Count && !inside; j++)
                    inside = j != i && items[j].Contains((IGeometry)items[i]) && (j < i || !items[i].Contains((IGeometry)items[j]));
                if (!inside)
                    merged.Append((GeoPolygon)items[i].Clone());
            }
            return merged;
        }
        public int Count
        {
            get { return items.Count; }
        }
        public RalteTec.GeoObjects.GeometryType Type
        {
            get { return RalteTec.GeoObjects.GeometryType.GeoPolygons; }
        }
        public Rect CalRect() { return GeoLines.Union(items.ConvertAll(p => p.CalRect())); }
        public IGeometry Clone()
        {
            GeoPolygons copy = new GeoPolygons();
            foreach (GeoPolygon p in items)
                copy.Append((GeoPolygon)p.Clone());
            return copy;
        }
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef) { return Clone(); }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
