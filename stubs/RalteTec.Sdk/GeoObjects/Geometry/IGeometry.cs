// Stand-in for the GIS SDK's 2D geometry interface.
namespace RalteTec.GeoObjects.Geometry
{
    public interface IGeometry
    {
        GeometryType Type { get; }
        GeometryDimension Dimension { get; }
        Rect CalRect();
        IGeometry Clone();
        IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef);
    }
}
