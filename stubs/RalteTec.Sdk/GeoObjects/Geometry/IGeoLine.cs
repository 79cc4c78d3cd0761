// Stand-in for the GIS SDK's line geometry (a polyline, a circle...), read as its points.
namespace RalteTec.GeoObjects.Geometry
{
    public interface IGeoLine : IGeometry
    {
        GeometryDimension Dimension { get; }
        Dots Get2Dots();
        Dots3D Get3Dots();
        double CalLength();
    }
}
