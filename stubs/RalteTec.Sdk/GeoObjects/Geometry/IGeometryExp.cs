// Stand-in for the GIS SDK's igeometry exp.
namespace RalteTec.GeoObjects.Geometry
{
    public interface IGeometryExp
    {
        object Boundary();
        IGeometry Difference(IGeometry another);
        IGeometry Intersection(IGeometry another);
        IGeometry SymmetricDifference(IGeometry another);
        IGeometry Union(IGeometry geom2);
    }
}
