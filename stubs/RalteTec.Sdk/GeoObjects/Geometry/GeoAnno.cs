// Stand-in for the GIS SDK's geo anno.
namespace RalteTec.GeoObjects.Geometry
{
    public class GeoAnno : IGeometry
    {
        public Rect CalRect()
        {
            return default;
        }
        public IGeometry Clone()
        {
            return default;
        }
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            return Clone();
        }
        public Dot AnchorDot { get; set; }
        public RalteTec.GeoObjects.AnnType AnnType { get; set; }
        public string Text { get; set; }
        public RalteTec.GeoObjects.GeometryType Type
        {
            get { return RalteTec.GeoObjects.GeometryType.GeoAnnotation; }
        }
    }
}
