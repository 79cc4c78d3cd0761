// Stand-in for the GIS SDK's igeom info flag.
namespace RalteTec.GeoObjects.Info
{
    public interface IGeomInfoFlag
    {
    }
}
