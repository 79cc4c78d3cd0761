// Stand-in for the GIS SDK's 3D geometry (surfaces and bodies made of triangles).
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoObjects.Geometry3D
{
    public interface IGeometry3D : IGeometry
    {
        Rect3D CalRect3D();
    }
}
