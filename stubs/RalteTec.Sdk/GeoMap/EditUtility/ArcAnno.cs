// Stand-in for the GIS SDK's arc anno.
namespace RalteTec.GeoMap.EditUtility
{
    public class ArcAnno : RalteTec.GeoObjects.Geometry.GeoAnno
    {
    }
}
