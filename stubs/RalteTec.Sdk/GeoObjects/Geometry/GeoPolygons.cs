// Stand-in for the GIS SDK's geo polygons.
namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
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
        /// <summary>The polygons merged: the union of all of them, as polygons.</summary>
        public IGeometry Merge()
        {
            IGeometry union = new GeoPolygons();
            foreach (GeoPolygon item in items)
                union = PolygonOverlay.Union(union, item);
            if (union is GeoPolygons)
                return union;
            GeoPolygons merged = new GeoPolygons();
            merged.Append((GeoPolygon)union);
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
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            GeoPolygons copy = new GeoPolygons();
            foreach (GeoPolygon p in items)
                copy.Append((GeoPolygon)p.TransSRS(fromSref, toSRef));
            return copy;
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
